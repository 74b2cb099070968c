/*
 * Encodes a C2G_USER_DATA_ACK into protobuf wire format as one partial piece of the DataSerializer
 * type model. The single Write method here emits fields 1 through 51 in ascending number order,
 * each behind a header from ProtoWriter.WriteFieldHeader. Whole-number fields are skipped when
 * zero. DateTime fields and single nested records are written every time, and a list emits one
 * header per element. Nested records and list elements go to DataSerializer's Write overload for
 * their type, wrapped in a StartSubItem/EndSubItem pair on the same writer, so the writer carries
 * the nesting state from one call to the next.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DataSerializer : TypeModel {
    /// <summary>
    /// The message must be non-null, because the first thing the method does is call its GetType.
    /// The writer must already sit inside the enclosing message, since every field header goes
    /// straight to it.
    /// </summary>
    private static void Write(global::ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK message, ProtoBuf.ProtoWriter writer) {
        // The runtime type must match C2G_USER_DATA_ACK exactly. An instance of a derived class
        // goes to ThrowUnexpectedSubtype and is not written with only its base members.
        if (message.GetType() != typeof(global::ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK), message.GetType());
        {
            ushort _val = message.Result;
            // A zero is left off the wire, and a reader that never sees field 1 keeps its default
            // of 0, so the round trip holds. For example, Result = 5 produces header byte 0x08
            // (field 1 shifted left 3, wire type 0) followed by 0x05.
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt16(_val, writer);
            }
        }
        {
            global::ServerNet.Protocol.Tcp.SUserData _val = message.UserData;
            // A single nested record is written with no null test, unlike the lists below. Its
            // header 0x12 is field 2 shifted left 3 with wire type 2, the length-delimited type
            // that every nested record and DateTime here uses.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed region, and the token it returns must reach
            // EndSubItem before the next field header. That way the prefix covers exactly the
            // bytes the nested Write produced. Swapping or skipping either call breaks the nesting
            // for every field after it.
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        // A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
        // Elements are written in enumeration order, and duplicates are written once per
        // occurrence.
        if (message.DestinyTowerList != null) {
            foreach (var _item in message.DestinyTowerList) {
                var val = _item;
                // Each element gets its own field-3 header (byte 0x1A) and its own length-prefixed
                // body. The list therefore appears as repeated occurrences of the same field
                // number rather than as one packed block. Three elements give three separate 0x1A
                // headers.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.DungeonDataList != null) {
            foreach (var _item in message.DungeonDataList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.ItemCollectionList != null) {
            foreach (var _item in message.ItemCollectionList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.SoldierCollectionList != null) {
            foreach (var _item in message.SoldierCollectionList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.AchievementList != null) {
            foreach (var _item in message.AchievementList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            System.DateTime _val = message.ServerTime;
            // A DateTime has no zero test: even default(DateTime) is written. The value goes
            // through BclHelpers.WriteDateTime as a nested value, which is why the header uses the
            // length-delimited wire type rather than Variant.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
        if (message.RequestFriendList != null) {
            foreach (var _item in message.RequestFriendList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.AcceptFriendList != null) {
            foreach (var _item in message.AcceptFriendList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            global::ServerNet.Protocol.Tcp.SiegeDefence _val = message.SiegeDefenceData;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.ArenaDefence _val = message.ArenaDefenceData;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        if (message.MailBoxDataList != null) {
            foreach (var _item in message.MailBoxDataList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            global::ServerNet.Protocol.Tcp.SGlobalSkill _val = message.GlobalSkill;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.SDailyDungeon _val = message.DailyDungeonList;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        if (message.KeyDataList != null) {
            foreach (var _item in message.KeyDataList) {
                var val = _item;
                // Field 16 is the first field number whose header no longer fits in one byte. Here
                // 16 shifted left 3, plus wire type 2, gives 130, written as the varint bytes 0x82
                // 0x01.
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            System.SByte _val = message.Siege_MatchCount;
            // A signed byte is written only when non-zero. Its header for field 17 with wire type
            // 0 is 136, which takes two varint bytes, 0x88 0x01.
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteSByte(_val, writer);
            }
        }
        {
            System.SByte _val = message.Arena_MatchCount;
            // For example, a value of 3 produces 0x90 0x01 (field 18, Variant), then the byte
            // 0x03.
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteSByte(_val, writer);
            }
        }
        // With two shop entries, the loop writes the field-19 header 0x9A 0x01 twice. Each header
        // is followed by its own sub-item, so the reader rebuilds the list with two entries in the
        // same order.
        if (message.ShopList != null) {
            foreach (var _item in message.ShopList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.RecommendFriendList != null) {
            foreach (var _item in message.RecommendFriendList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            System.Int32 _val = message.DeleteCount;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.Int32 _val = message.Friend_Request_Count;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.Int32 _val = message.Friend_Count;
            // A count of 12 is written as header 0xB8 0x01 (field 23, Variant) followed by 0x0C. A
            // count of 0 writes nothing.
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.SByte _val = message.Arena_AtkCount;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteSByte(_val, writer);
            }
        }
        {
            System.DateTime _val = message.Arena_AtkStartTime;
            // As with ServerTime, this timestamp is written even when it holds the default value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
        if (message.SiegeAtkWeaponList != null) {
            foreach (var _item in message.SiegeAtkWeaponList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.SiegeDefWeaponList != null) {
            foreach (var _item in message.SiegeDefWeaponList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            global::ServerNet.Protocol.Tcp.SStar _val = message.StarData;
            // This single record is written unconditionally, like UserData, GuildInfo and the
            // others read straight from a property without a null check.
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        if (message.StarConditionList != null) {
            foreach (var _item in message.StarConditionList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            System.DateTime _val = message.StarInitTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.SSiegeSend _val = message.SiegeSendData;
            ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.SPanterData _val = message.PanterData;
            ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            System.Int32 _val = message.Siege_AtkCount;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.DateTime _val = message.MonthPaymentDay;
            ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.STR_AccessTime _val = message.TR_AccessTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.STR_KeyReward _val = message.Tr_KeyReward;
            ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            global::ServerNet.Protocol.Tcp.SShopTimeBuy _val = message.ShopTimeBuy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        {
            System.DateTime _val = message.NextDefaultTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
        if (message.SoldierDataList != null) {
            foreach (var _item in message.SoldierDataList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.ItemDataList != null) {
            foreach (var _item in message.ItemDataList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.MaterialItemDataList != null) {
            foreach (var _item in message.MaterialItemDataList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        if (message.QuestList != null) {
            foreach (var _item in message.QuestList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            System.Int32 _val = message.HellInitSpend;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.Int32 _val = message.HellInitCount;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.DateTime _val = message.ExpPortionEndTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
        {
            System.Int32 _val = message.CaratAccrue;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.Int64 _val = message.Carat_Reward;
            // A long is compared against 0L and written as a varint. For example, 5000000000 needs
            // 33 bits and so takes five varint bytes, behind the field-47 header 0xF8 0x02.
            if (_val != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt64(_val, writer);
            }
        }
        {
            global::ServerNet.Protocol.Tcp.SGuild _val = message.GuildInfo;
            // Field 48 follows the same unconditional nested-record pattern as field 2, with
            // GuildInfo passed to its own Write overload.
            ProtoBuf.ProtoWriter.WriteFieldHeader(48, ProtoBuf.WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(null, writer);
            Write(_val, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        if (message.GuildMemberList != null) {
            foreach (var _item in message.GuildMemberList) {
                var val = _item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(49, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken _token;
                _token = ProtoWriter.StartSubItem(null, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(_token, writer);
            }
        }
        {
            System.Int32 _val = message.EXPPackageCount;
            if (_val != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(_val, writer);
            }
        }
        {
            System.DateTime _val = message.NextSiegeTime;
            // Field 51 is the last field written, and its header is 410, encoded as 0x9A 0x03.
            // After this the method returns without closing anything, because the caller owns the
            // sub-item that holds this whole message.
            ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(_val, writer);
        }
    }
}
