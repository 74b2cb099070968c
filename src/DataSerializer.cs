/*
 * A protobuf-net type model that works from a fixed table instead of reflection: the static
 * constructor fills a dictionary of 106 types with keys 0 to 105. The TypeModel base class
 * resolves a type to its key through GetKeyImpl and then passes that key to Serialize or
 * Deserialize. Each switch sends the handled keys to the generic Write or Read helper, cast to the
 * matching message type. For example, C2G_USER_DATA_ACK3 resolves to 10, so Serialize reaches
 * Write and Deserialize reaches Read for that type. Only the table is shared state, and it is
 * filled once before the class is first used.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DataSerializer : TypeModel
{
	/// <summary>
	/// Maps each serializable type to its key in this model.
	/// </summary>
	static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// The runtime runs a static constructor once, before the first access to the class, so the
	/// table is complete before any GetKeyImpl call. Dictionary.Add throws ArgumentException on a
	/// repeated type, so each type can hold only one key.
	/// </summary>
	static DataSerializer()
	{
		// The capacity of 106 equals the number of Add calls below, so filling the table never
		// triggers a resize.
		knownTypes = new Dictionary<Type, int>(106);
		// These keys must match the case labels in Serialize and Deserialize. If a type is
		// renumbered here without changing the switches, its value is cast to a different message
		// type there.
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACCOUNT_LOGIN_REQ), 0);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACCOUNT_LOGIN_ACK), 1);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_TUTORIAL_REQ), 2);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_TUTORIAL_ACK), 3);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_CREATE_REQ), 4);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_CREATE_ACK), 5);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_REQ), 6);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK), 7);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK1), 8);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2), 9);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3), 10);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4), 11);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK5), 12);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_KEY_LOAD_ACK), 13);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SERVER_HEARTBEAT_REQ), 14);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SERVER_HEARTBEAT_ACK), 15);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_BOARD_LEVELUP_REQ), 16);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_BOARD_LEVELUP_ACK), 17);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SERVER_TIME_REQ), 18);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SERVER_TIME_ACK), 19);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_VIP_LEVELUP_ACK), 20);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACCOUNT_KICKOUT_ACK), 21);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SERVER_VERSION_REQ), 22);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SERVER_VERSION_ACK), 23);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACCOUNT_INTERLOCK_REQ), 24);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACCOUNT_INTERLOCK_ACK), 25);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CLIENT_REPORT_REQ), 26);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CLIENT_REPORT_ACK), 27);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_UPDATE_ACHIEVEMEN_ACK), 28);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACHIEVEMENT_REWARD_REQ), 29);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ACHIEVEMENT_REWARD_ACK), 30);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BOARDCHANGE_REQ), 31);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BOARDCHANGE_ACK), 32);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_FIND_REQ), 33);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_FIND_ACK), 34);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLESTART_REQ), 35);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLESTART_ACK), 36);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLEEND_REQ), 37);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLEEND_ACK), 38);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_RANKING_REQ), 39);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_RANKING_ACK), 40);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLERECORD_REQ), 41);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLERECORD_ACK), 42);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_ENTER_INITIALIZATION_REQ), 43);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_ENTER_INITIALIZATION_ACK), 44);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_COOLTIME_INITIALIZATION_REQ), 45);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_COOLTIME_INITIALIZATION_ACK), 46);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLEEND_NTF), 47);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_ATTENDANCE_CHECK_ACK), 48);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHAT_CHANNEL_SETTING_REQ), 49);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHAT_CHANNEL_SETTING_ACK), 50);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHAT_MESSAGE_REQ), 51);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHAT_MESSAGE_ACK), 52);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_SYSTEM_MESSAGE_ACK), 53);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_REVIEW_REQ), 54);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_REVIEW_ACK), 55);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_SOLDIER_REQ), 56);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_SOLDIER_ACK), 57);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_ITEM_REQ), 58);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_ITEM_ACK), 59);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_MONEY_REQ), 60);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_MONEY_ACK), 61);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_ACHIEVEMENT_REQ), 62);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_ACHIEVEMENT_ACK), 63);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_LEVEL_REQ), 64);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_LEVEL_ACK), 65);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_DUNGEON_REQ), 66);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_DUNGEON_ACK), 67);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_VIP_LEVEL_REQ), 68);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.C2G_CHEAT_VIP_LEVEL_ACK), 69);
		// Keys 70 to 105 have no case in either switch, so these types get a key but reach neither
		// Write nor Read.
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SSoldierData), 70);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SItemData), 71);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SUserData), 72);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SDestinyTower), 73);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SClearDungoenData), 74);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SItemCollection), 75);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SSoldierCollection), 76);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SAchievement), 77);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SRequestFriend), 78);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SAcceptFriend), 79);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SiegeDefence), 80);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.ArenaDefence), 81);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SMailBox), 82);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SGlobalSkill), 83);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SDailyDungeon), 84);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SKeyData), 85);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SShopData), 86);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SRecommendFriend), 87);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SSiegeAtkWeapon), 88);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SSiegeDefWeapon), 89);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SStar), 90);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SStarCondition), 91);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SSiegeSend), 92);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SPanterData), 93);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.STR_AccessTime), 94);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.STR_KeyReward), 95);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SShopTimeBuy), 96);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SMaterialItemData), 97);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SQuest), 98);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SGuild), 99);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SGuildMember), 100);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.ArenaData), 101);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SArenaBattleRecord), 102);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.SAttendance), 103);
		knownTypes.Add(typeof(ServerNet.Protocol.Tcp.Defence_SoldierData), 104);
		// This is the only registered type outside the ServerNet.Protocol.Tcp namespace.
		knownTypes.Add(typeof(ArenaInvadeState), 105);
	}

	/// <summary>
	/// The type's key in this model, or -1 when the type is not registered.
	/// </summary>
	protected override int GetKeyImpl(Type value)
	{
		// TryGetValue finds the key in one lookup. An unregistered type such as typeof(string)
		// gives -1, and a null type makes the dictionary throw ArgumentNullException.
		int key;
		return knownTypes.TryGetValue(value, out key) ? key : -1;
	}

	/// <summary>
	/// Writes the messages whose writers this model holds; other keys write nothing.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		// Key 8 has no case, so C2G_USER_DATA_ACK1 writes nothing. Keys 7 and 12 have writers here
		// but no case in Deserialize.
		switch (key)
		{
		case 7:
			// Casting a null value succeeds, and the call then fails inside Write when it calls
			// GetType on null. A value of another type throws InvalidCastException at the cast,
			// before Write runs.
			Write((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK)value, dest);
			break;
		case 9:
			Write((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2)value, dest);
			break;
		case 10:
			Write((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3)value, dest);
			break;
		case 11:
			Write((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4)value, dest);
			break;
		case 12:
			Write((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK5)value, dest);
			break;
		}
	}

	/// <summary>
	/// Reads the messages whose readers this model holds, merging into value or into a new
	/// message when value is null; other keys read nothing and give null.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		// Only keys 9, 10 and 11 have readers, so a key with a writer but no reader, such as 7,
		// falls through to null.
		switch (key)
		{
		case 9:
			// The null-coalescing operator gives Read a new message when the caller has none to
			// merge into. As a result, the null check inside Read never fires on this path.
			return Read((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2)value ?? new ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK2(), source);
		case 10:
			return Read((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3)value ?? new ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK3(), source);
		case 11:
			return Read((ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4)value ?? new ServerNet.Protocol.Tcp.C2G_USER_DATA_ACK4(), source);
		}
		// Returning null also covers -1 and any key outside 0 to 105, because no case matches
		// them.
		return null;
	}

	/// <summary>
	/// Writes a data record. The records carry no members, so only the exact type is checked; a
	/// null record throws.
	/// </summary>
	static void Write<T>(T message, ProtoWriter writer)
	{
		// The check compares types exactly, so a subclass of T is rejected even though it could be
		// assigned to T. ThrowUnexpectedSubtype throws, so nothing is written for a mismatched
		// value.
		if (message.GetType() != typeof(T)) TypeModel.ThrowUnexpectedSubtype(typeof(T), message.GetType());
	}

	/// <summary>
	/// Reads a data record into message, creating it when message is null, and skips every field
	/// up to the end of the record.
	/// </summary>
	static T Read<T>(T message, ProtoReader reader) where T : new()
	{
		// Read is generic, so it keeps its own null check even though the calls in this file
		// already pass an instance.
		if (message == null)
		{
			message = new T();
		}
		// ReadFieldHeader returns a positive field number for each field and 0 at the end of the
		// current record. SkipField discards that field's payload according to its wire type. The
		// loop must run to the end so the reader is left after the record; stopping early would
		// leave its bytes for the next read to parse.
		while (reader.ReadFieldHeader() > 0)
		{
			reader.SkipField();
		}
		// Read returns the same instance it was given, with nothing changed, so a caller merging
		// into an existing message keeps that message's current state.
		return message;
	}
}
