/*
 * Converts four user-data acknowledgement messages to and from protobuf-net's wire format by hand,
 * one static Write and one static Read per message type, on the partial DataSerializer model.
 * Write emits fields in rising field-number order. It omits zero numbers and null lists, but
 * always emits dates and single nested objects. Each nested element goes through a same-named
 * overload for its own type, bracketed by StartSubItem and EndSubItem so it becomes one
 * length-prefixed value. Read loops over whatever field headers arrive and stores each into the
 * message passed in. Repeated fields are appended to the message's current list, and unknown field
 * numbers are skipped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class DataSerializer
    : TypeModel
{
    /// <summary>
    /// Numeric fields are written only when nonzero, so a receiver that starts from zeroed fields
    /// rebuilds the same values. Each element of a list becomes its own field entry repeating the
    /// same field number. Dates and single nested objects are written every time, whatever their
    /// value. Field numbers run 1 to 28 with 23 absent, so neither this method nor the matching
    /// Read ever uses 23.
    /// </summary>
    static void Write( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2 message, ProtoWriter writer )
    {
        // A zero count produces no bytes at all. Read then leaves the message's existing
        // Arena_MatchCount untouched rather than setting it to zero.
        sbyte arenaMatchCount = message.Arena_MatchCount;
        if( arenaMatchCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 1, WireType.Variant, writer );
            ProtoWriter.WriteSByte( arenaMatchCount, writer );
        }
        // A null list and an empty list both produce no field-2 entries. Read cannot tell them
        // apart, and leaves the property as it was in either case.
        List<ServerNet.Protocol.Tcp.SShopData> shopList = message.ShopList;
        if( shopList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SShopData shop in shopList )
            {
                ProtoWriter.WriteFieldHeader( 2, WireType.String, writer );
                // StartSubItem reserves a length prefix that EndSubItem fills in after the nested
                // Write. The token must be closed in matching order, or the lengths of enclosing
                // items come out wrong.
                SubItemToken shopToken = ProtoWriter.StartSubItem( null, writer );
                Write( shop, writer );
                ProtoWriter.EndSubItem( shopToken, writer );
            }
        }
        List<ServerNet.Protocol.Tcp.SRecommendFriend> recommendFriendList = message.RecommendFriendList;
        if( recommendFriendList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SRecommendFriend friend in recommendFriendList )
            {
                ProtoWriter.WriteFieldHeader( 3, WireType.String, writer );
                SubItemToken friendToken = ProtoWriter.StartSubItem( null, writer );
                Write( friend, writer );
                ProtoWriter.EndSubItem( friendToken, writer );
            }
        }
        // The check below follows the same zero-omission rule as field 1, but with an int and
        // WriteInt32.
        int deleteCount = message.DeleteCount;
        if( deleteCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 4, WireType.Variant, writer );
            ProtoWriter.WriteInt32( deleteCount, writer );
        }
        int friendRequestCount = message.Friend_Request_Count;
        if( friendRequestCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 5, WireType.Variant, writer );
            ProtoWriter.WriteInt32( friendRequestCount, writer );
        }
        int friendCount = message.Friend_Count;
        if( friendCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 6, WireType.Variant, writer );
            ProtoWriter.WriteInt32( friendCount, writer );
        }
        sbyte arenaAtkCount = message.Arena_AtkCount;
        if( arenaAtkCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 7, WireType.Variant, writer );
            ProtoWriter.WriteSByte( arenaAtkCount, writer );
        }
        // The date is written even when it holds DateTime's default value, so every output carries
        // field 8. The header uses WireType.String because BclHelpers encodes the date as a
        // nested, length-delimited value.
        DateTime arenaAtkStartTime = message.Arena_AtkStartTime;
        ProtoWriter.WriteFieldHeader( 8, WireType.String, writer );
        BclHelpers.WriteDateTime( arenaAtkStartTime, writer );
        List<ServerNet.Protocol.Tcp.SSiegeAtkWeapon> siegeAtkWeaponList = message.SiegeAtkWeaponList;
        if( siegeAtkWeaponList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SSiegeAtkWeapon atkWeapon in siegeAtkWeaponList )
            {
                ProtoWriter.WriteFieldHeader( 9, WireType.String, writer );
                SubItemToken atkWeaponToken = ProtoWriter.StartSubItem( null, writer );
                Write( atkWeapon, writer );
                ProtoWriter.EndSubItem( atkWeaponToken, writer );
            }
        }
        List<ServerNet.Protocol.Tcp.SSiegeDefWeapon> siegeDefWeaponList = message.SiegeDefWeaponList;
        if( siegeDefWeaponList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SSiegeDefWeapon defWeapon in siegeDefWeaponList )
            {
                ProtoWriter.WriteFieldHeader( 10, WireType.String, writer );
                SubItemToken defWeaponToken = ProtoWriter.StartSubItem( null, writer );
                Write( defWeapon, writer );
                ProtoWriter.EndSubItem( defWeaponToken, writer );
            }
        }
        // Unlike the lists, StarData is not null-checked here. Whatever the property holds goes
        // straight to the SStar overload of Write inside a sub-item.
        ServerNet.Protocol.Tcp.SStar starData = message.StarData;
        ProtoWriter.WriteFieldHeader( 11, WireType.String, writer );
        SubItemToken starToken = ProtoWriter.StartSubItem( null, writer );
        Write( starData, writer );
        ProtoWriter.EndSubItem( starToken, writer );
        List<ServerNet.Protocol.Tcp.SStarCondition> starConditionList = message.StarConditionList;
        if( starConditionList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SStarCondition starCondition in starConditionList )
            {
                ProtoWriter.WriteFieldHeader( 12, WireType.String, writer );
                SubItemToken starConditionToken = ProtoWriter.StartSubItem( null, writer );
                Write( starCondition, writer );
                ProtoWriter.EndSubItem( starConditionToken, writer );
            }
        }
        DateTime starInitTime = message.StarInitTime;
        ProtoWriter.WriteFieldHeader( 13, WireType.String, writer );
        BclHelpers.WriteDateTime( starInitTime, writer );
        ServerNet.Protocol.Tcp.SSiegeSend siegeSendData = message.SiegeSendData;
        ProtoWriter.WriteFieldHeader( 14, WireType.String, writer );
        SubItemToken siegeSendToken = ProtoWriter.StartSubItem( null, writer );
        Write( siegeSendData, writer );
        ProtoWriter.EndSubItem( siegeSendToken, writer );
        ServerNet.Protocol.Tcp.SPanterData panterData = message.PanterData;
        ProtoWriter.WriteFieldHeader( 15, WireType.String, writer );
        SubItemToken panterToken = ProtoWriter.StartSubItem( null, writer );
        Write( panterData, writer );
        ProtoWriter.EndSubItem( panterToken, writer );
        DateTime monthPaymentDay = message.MonthPaymentDay;
        ProtoWriter.WriteFieldHeader( 16, WireType.String, writer );
        BclHelpers.WriteDateTime( monthPaymentDay, writer );
        ServerNet.Protocol.Tcp.STR_AccessTime accessTime = message.TR_AccessTime;
        ProtoWriter.WriteFieldHeader( 17, WireType.String, writer );
        SubItemToken accessTimeToken = ProtoWriter.StartSubItem( null, writer );
        Write( accessTime, writer );
        ProtoWriter.EndSubItem( accessTimeToken, writer );
        ServerNet.Protocol.Tcp.STR_KeyReward keyReward = message.Tr_KeyReward;
        ProtoWriter.WriteFieldHeader( 18, WireType.String, writer );
        SubItemToken keyRewardToken = ProtoWriter.StartSubItem( null, writer );
        Write( keyReward, writer );
        ProtoWriter.EndSubItem( keyRewardToken, writer );
        ServerNet.Protocol.Tcp.SShopTimeBuy shopTimeBuy = message.ShopTimeBuy;
        ProtoWriter.WriteFieldHeader( 19, WireType.String, writer );
        SubItemToken shopTimeBuyToken = ProtoWriter.StartSubItem( null, writer );
        Write( shopTimeBuy, writer );
        ProtoWriter.EndSubItem( shopTimeBuyToken, writer );
        DateTime nextDefaultTime = message.NextDefaultTime;
        ProtoWriter.WriteFieldHeader( 20, WireType.String, writer );
        BclHelpers.WriteDateTime( nextDefaultTime, writer );
        // Field 23 is skipped between 22 and 24; only 21 and 22 appear here before the jump to 24.
        int hellInitSpend = message.HellInitSpend;
        if( hellInitSpend != 0 )
        {
            ProtoWriter.WriteFieldHeader( 21, WireType.Variant, writer );
            ProtoWriter.WriteInt32( hellInitSpend, writer );
        }
        int hellInitCount = message.HellInitCount;
        if( hellInitCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 22, WireType.Variant, writer );
            ProtoWriter.WriteInt32( hellInitCount, writer );
        }
        // Field 24 directly follows 22 in the output.
        DateTime expPortionEndTime = message.ExpPortionEndTime;
        ProtoWriter.WriteFieldHeader( 24, WireType.String, writer );
        BclHelpers.WriteDateTime( expPortionEndTime, writer );
        int caratAccrue = message.CaratAccrue;
        if( caratAccrue != 0 )
        {
            ProtoWriter.WriteFieldHeader( 25, WireType.Variant, writer );
            ProtoWriter.WriteInt32( caratAccrue, writer );
        }
        // This is the only 64-bit field in the message; its zero test uses 0L and it is written
        // with WriteInt64.
        long caratReward = message.CaratReward;
        if( caratReward != 0L )
        {
            ProtoWriter.WriteFieldHeader( 26, WireType.Variant, writer );
            ProtoWriter.WriteInt64( caratReward, writer );
        }
        int expPackageCount = message.EXPPackageCount;
        if( expPackageCount != 0 )
        {
            ProtoWriter.WriteFieldHeader( 27, WireType.Variant, writer );
            ProtoWriter.WriteInt32( expPackageCount, writer );
        }
        DateTime nextSiegeTime = message.NextSiegeTime;
        ProtoWriter.WriteFieldHeader( 28, WireType.String, writer );
        BclHelpers.WriteDateTime( nextSiegeTime, writer );
    }

    /// <summary>
    /// Fields are filled in place on the supplied message, in whatever order they arrive, and the
    /// same instance is returned. A field seen twice behaves as follows: a scalar keeps the last
    /// value, while a list grows by the new elements. A field absent from the stream keeps the
    /// value the message already had.
    /// </summary>
    static ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2 Read( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2 message, ProtoReader reader )
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Positive values are field numbers.
        while( ( field = reader.ReadFieldHeader() ) > 0 )
        {
            switch( field )
            {
            // Unknown numbers, including 23, are skipped whole so that the reader stays aligned on
            // the next header.
            default:
                reader.SkipField();
                break;
            // ReadSByte mirrors the WriteSByte used for field 1 in Write, and the value is stored
            // as-is.
            case 1:
            {
                sbyte value = reader.ReadSByte();
                message.Arena_MatchCount = value;
            }
                break;
            case 2:
            {
                List<ServerNet.Protocol.Tcp.SShopData> list;
                // The existing list is kept in original so that, after reading, the code can tell
                // whether it created a new list. Items are appended to a list that is already
                // present rather than replacing it.
                List<ServerNet.Protocol.Tcp.SShopData> original = list = message.ShopList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SShopData>();
                }
                // The current field number is remembered so the loop below can keep consuming
                // entries that carry the same number back to back.
                int fieldNumber = reader.FieldNumber;
                // The do/while reads at least one element, since the header for this field has
                // already been consumed. TryReadFieldHeader only advances when the next header
                // matches. For example, three consecutive field-2 entries fill three items in one
                // pass.
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    // The element's Read overload receives default(SShopData) rather than an
                    // existing object. Whatever it returns, even null, is added to the list.
                    ServerNet.Protocol.Tcp.SShopData item = Read( default( ServerNet.Protocol.Tcp.SShopData ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                // If a new list was created, original becomes that list and it is assigned to the
                // message. If the message's own list was reused, original becomes null and no
                // assignment is needed, because the items were added to that list in place. For
                // example, ShopList null with two entries gives a new two-item list assigned once.
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.ShopList = original;
                }
            }
                break;
            case 3:
            {
                List<ServerNet.Protocol.Tcp.SRecommendFriend> list;
                List<ServerNet.Protocol.Tcp.SRecommendFriend> original = list = message.RecommendFriendList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SRecommendFriend>();
                }
                // Same scheme as field 2: consecutive field-3 entries are gathered in one pass,
                // and later non-adjacent field-3 entries reach this case again. They append to the
                // list stored on the message by the first pass.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    ServerNet.Protocol.Tcp.SRecommendFriend item = Read( default( ServerNet.Protocol.Tcp.SRecommendFriend ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.RecommendFriendList = original;
                }
            }
                break;
            case 4:
            {
                int value = reader.ReadInt32();
                message.DeleteCount = value;
            }
                break;
            case 5:
            {
                int value = reader.ReadInt32();
                message.Friend_Request_Count = value;
            }
                break;
            case 6:
            {
                int value = reader.ReadInt32();
                message.Friend_Count = value;
            }
                break;
            case 7:
            {
                sbyte value = reader.ReadSByte();
                message.Arena_AtkCount = value;
            }
                break;
            case 8:
            {
                // ReadDateTime consumes the nested value written by BclHelpers.WriteDateTime; each
                // occurrence overwrites the previous date.
                DateTime value = BclHelpers.ReadDateTime( reader );
                message.Arena_AtkStartTime = value;
            }
                break;
            case 9:
            {
                List<ServerNet.Protocol.Tcp.SSiegeAtkWeapon> list;
                List<ServerNet.Protocol.Tcp.SSiegeAtkWeapon> original = list = message.SiegeAtkWeaponList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SSiegeAtkWeapon>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    ServerNet.Protocol.Tcp.SSiegeAtkWeapon item = Read( default( ServerNet.Protocol.Tcp.SSiegeAtkWeapon ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.SiegeAtkWeaponList = original;
                }
            }
                break;
            case 10:
            {
                List<ServerNet.Protocol.Tcp.SSiegeDefWeapon> list;
                List<ServerNet.Protocol.Tcp.SSiegeDefWeapon> original = list = message.SiegeDefWeaponList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SSiegeDefWeapon>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    ServerNet.Protocol.Tcp.SSiegeDefWeapon item = Read( default( ServerNet.Protocol.Tcp.SSiegeDefWeapon ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.SiegeDefWeaponList = original;
                }
            }
                break;
            case 11:
            {
                // The current StarData is passed into the nested Read and the property is set to
                // what that call returns.
                ServerNet.Protocol.Tcp.SStar existing = message.StarData;
                SubItemToken token = ProtoReader.StartSubItem( reader );
                ServerNet.Protocol.Tcp.SStar result = Read( existing, reader );
                ProtoReader.EndSubItem( token, reader );
                // This assignment happens on every field-11 entry, so a repeated entry replaces
                // the property with the latest returned object.
                message.StarData = result;
            }
                break;
            case 12:
            {
                List<ServerNet.Protocol.Tcp.SStarCondition> list;
                List<ServerNet.Protocol.Tcp.SStarCondition> original = list = message.StarConditionList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SStarCondition>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    ServerNet.Protocol.Tcp.SStarCondition item = Read( default( ServerNet.Protocol.Tcp.SStarCondition ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.StarConditionList = original;
                }
            }
                break;
            case 13:
            {
                DateTime value = BclHelpers.ReadDateTime( reader );
                message.StarInitTime = value;
            }
                break;
            case 14:
            {
                ServerNet.Protocol.Tcp.SSiegeSend existing = message.SiegeSendData;
                SubItemToken token = ProtoReader.StartSubItem( reader );
                ServerNet.Protocol.Tcp.SSiegeSend result = Read( existing, reader );
                ProtoReader.EndSubItem( token, reader );
                message.SiegeSendData = result;
            }
                break;
            case 15:
            {
                ServerNet.Protocol.Tcp.SPanterData existing = message.PanterData;
                SubItemToken token = ProtoReader.StartSubItem( reader );
                ServerNet.Protocol.Tcp.SPanterData result = Read( existing, reader );
                ProtoReader.EndSubItem( token, reader );
                message.PanterData = result;
            }
                break;
            case 16:
            {
                DateTime value = BclHelpers.ReadDateTime( reader );
                message.MonthPaymentDay = value;
            }
                break;
            case 17:
            {
                ServerNet.Protocol.Tcp.STR_AccessTime existing = message.TR_AccessTime;
                SubItemToken token = ProtoReader.StartSubItem( reader );
                ServerNet.Protocol.Tcp.STR_AccessTime result = Read( existing, reader );
                ProtoReader.EndSubItem( token, reader );
                message.TR_AccessTime = result;
            }
                break;
            case 18:
            {
                ServerNet.Protocol.Tcp.STR_KeyReward existing = message.Tr_KeyReward;
                SubItemToken token = ProtoReader.StartSubItem( reader );
                ServerNet.Protocol.Tcp.STR_KeyReward result = Read( existing, reader );
                ProtoReader.EndSubItem( token, reader );
                message.Tr_KeyReward = result;
            }
                break;
            case 19:
            {
                ServerNet.Protocol.Tcp.SShopTimeBuy existing = message.ShopTimeBuy;
                SubItemToken token = ProtoReader.StartSubItem( reader );
                ServerNet.Protocol.Tcp.SShopTimeBuy result = Read( existing, reader );
                ProtoReader.EndSubItem( token, reader );
                message.ShopTimeBuy = result;
            }
                break;
            case 20:
            {
                DateTime value = BclHelpers.ReadDateTime( reader );
                message.NextDefaultTime = value;
            }
                break;
            case 21:
            {
                int value = reader.ReadInt32();
                message.HellInitSpend = value;
            }
                break;
            case 22:
            {
                int value = reader.ReadInt32();
                message.HellInitCount = value;
            }
                break;
            // Case 22 is followed directly by case 24, matching the numbering used by Write.
            case 24:
            {
                DateTime value = BclHelpers.ReadDateTime( reader );
                message.ExpPortionEndTime = value;
            }
                break;
            case 25:
            {
                int value = reader.ReadInt32();
                message.CaratAccrue = value;
            }
                break;
            case 26:
            {
                // CaratReward is read as a 64-bit value, matching the WriteInt64 on the writing
                // side.
                long value = reader.ReadInt64();
                message.CaratReward = value;
            }
                break;
            case 27:
            {
                int value = reader.ReadInt32();
                message.EXPPackageCount = value;
            }
                break;
            case 28:
            {
                DateTime value = BclHelpers.ReadDateTime( reader );
                message.NextSiegeTime = value;
            }
                break;
            }
        }
        // The same message instance passed in is returned, now holding every field found in this
        // stream.
        return message;
    }



    /// <summary>
    /// Only one repeated field exists. A null or empty SoldierDataList yields an empty message
    /// body, so the enclosing item has zero length.
    /// </summary>
    static void Write( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3 message, ProtoWriter writer )
    {
        // Each soldier entry is its own length-prefixed field-1 item, written in list order.
        List<ServerNet.Protocol.Tcp.SSoldierData> soldierDataList = message.SoldierDataList;
        if( soldierDataList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SSoldierData soldier in soldierDataList )
            {
                ProtoWriter.WriteFieldHeader( 1, WireType.String, writer );
                SubItemToken soldierToken = ProtoWriter.StartSubItem( null, writer );
                Write( soldier, writer );
                ProtoWriter.EndSubItem( soldierToken, writer );
            }
        }
    }

    /// <summary>
    /// Reading follows the same loop as the ACK2 reader, with field 1 as the only known number; any
    /// other header is skipped.
    /// </summary>
    static ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3 Read( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3 message, ProtoReader reader )
    {
        int field;
        while( ( field = reader.ReadFieldHeader() ) > 0 )
        {
            switch( field )
            {
            default:
                reader.SkipField();
                break;
            case 1:
            {
                List<ServerNet.Protocol.Tcp.SSoldierData> list;
                // The existing SoldierDataList is extended if present; otherwise a new list is
                // built and assigned once at the end.
                List<ServerNet.Protocol.Tcp.SSoldierData> original = list = message.SoldierDataList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SSoldierData>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    // Each element starts from default(SSoldierData), and the result of its Read
                    // overload is appended in stream order.
                    ServerNet.Protocol.Tcp.SSoldierData item = Read( default( ServerNet.Protocol.Tcp.SSoldierData ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                // The message property is only reassigned when the list was created in this call,
                // so the message's own reused list is never swapped out.
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.SoldierDataList = original;
                }
            }
                break;
            }
        }
        return message;
    }



    /// <summary>
    /// Items go out first under field 1, then materials under field 2. Each list is skipped
    /// entirely when null, and each element is its own sub-item.
    /// </summary>
    static void Write( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4 message, ProtoWriter writer )
    {
        List<ServerNet.Protocol.Tcp.SItemData> itemDataList = message.ItemDataList;
        if( itemDataList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SItemData item in itemDataList )
            {
                ProtoWriter.WriteFieldHeader( 1, WireType.String, writer );
                SubItemToken itemToken = ProtoWriter.StartSubItem( null, writer );
                Write( item, writer );
                ProtoWriter.EndSubItem( itemToken, writer );
            }
        }
        // Material entries are written after every item entry, so on the wire field-2 entries
        // follow all field-1 entries.
        List<ServerNet.Protocol.Tcp.SMaterialItemData> materialItemDataList = message.MaterialItemDataList;
        if( materialItemDataList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SMaterialItemData material in materialItemDataList )
            {
                ProtoWriter.WriteFieldHeader( 2, WireType.String, writer );
                SubItemToken materialToken = ProtoWriter.StartSubItem( null, writer );
                Write( material, writer );
                ProtoWriter.EndSubItem( materialToken, writer );
            }
        }
    }

    /// <summary>
    /// Two repeated fields are handled. Because each case gathers only adjacent entries with its
    /// number, interleaved 1 and 2 entries still end up appended in order to their two separate
    /// lists.
    /// </summary>
    static ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4 Read( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4 message, ProtoReader reader )
    {
        int field;
        while( ( field = reader.ReadFieldHeader() ) > 0 )
        {
            switch( field )
            {
            default:
                reader.SkipField();
                break;
            // Item elements are read one sub-item at a time and added to ItemDataList, or to a new
            // list when that property is null.
            case 1:
            {
                List<ServerNet.Protocol.Tcp.SItemData> list;
                List<ServerNet.Protocol.Tcp.SItemData> original = list = message.ItemDataList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SItemData>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    ServerNet.Protocol.Tcp.SItemData item = Read( default( ServerNet.Protocol.Tcp.SItemData ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.ItemDataList = original;
                }
            }
                break;
            // Material entries use the same reuse-or-create list handling as case 1, keyed on
            // field 2.
            case 2:
            {
                List<ServerNet.Protocol.Tcp.SMaterialItemData> list;
                List<ServerNet.Protocol.Tcp.SMaterialItemData> original = list = message.MaterialItemDataList;
                if( list == null )
                {
                    list = new List<ServerNet.Protocol.Tcp.SMaterialItemData>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem( reader );
                    ServerNet.Protocol.Tcp.SMaterialItemData item = Read( default( ServerNet.Protocol.Tcp.SMaterialItemData ), reader );
                    ProtoReader.EndSubItem( token, reader );
                    list.Add( item );
                }
                while( reader.TryReadFieldHeader( fieldNumber ) );
                // The property is reassigned only when a new list was created in this call.
                original = ( original == list ) ? null : list;
                if( original != null )
                {
                    message.MaterialItemDataList = original;
                }
            }
                break;
            }
        }
        // The caller receives the same message it passed in, with both lists extended from this
        // stream.
        return message;
    }



    /// <summary>
    /// Quests are written first as repeated field 1. Then comes the guild as a single field-2
    /// sub-item, written whatever GuildInfo holds, and then the members as repeated field 3.
    /// </summary>
    static void Write( ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK5 message, ProtoWriter writer )
    {
        // A null quest list produces no field-1 entries, but the guild entry below is still
        // written.
        List<ServerNet.Protocol.Tcp.SQuest> questList = message.QuestList;
        if( questList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SQuest quest in questList )
            {
                ProtoWriter.WriteFieldHeader( 1, WireType.String, writer );
                SubItemToken questToken = ProtoWriter.StartSubItem( null, writer );
                Write( quest, writer );
                ProtoWriter.EndSubItem( questToken, writer );
            }
        }
        // GuildInfo is not null-checked; it always occupies one field-2 sub-item, produced by the
        // SGuild overload of Write.
        ServerNet.Protocol.Tcp.SGuild guildInfo = message.GuildInfo;
        ProtoWriter.WriteFieldHeader( 2, WireType.String, writer );
        SubItemToken guildToken = ProtoWriter.StartSubItem( null, writer );
        Write( guildInfo, writer );
        ProtoWriter.EndSubItem( guildToken, writer );
        // Each guild member becomes its own field-3 sub-item after the guild entry; a null list
        // adds nothing.
        List<ServerNet.Protocol.Tcp.SGuildMember> guildMemberList = message.GuildMemberList;
        if( guildMemberList != null )
        {
            foreach( ServerNet.Protocol.Tcp.SGuildMember member in guildMemberList )
            {
                ProtoWriter.WriteFieldHeader( 3, WireType.String, writer );
                SubItemToken memberToken = ProtoWriter.StartSubItem( null, writer );
                Write( member, writer );
                ProtoWriter.EndSubItem( memberToken, writer );
            }
        }
    }
}
