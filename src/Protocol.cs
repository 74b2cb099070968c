/*
 * Declares the message classes as plain mutable property bags with public getters and setters and
 * no logic. C2G_USER_DATA_ACK holds the 51 values that DataSerializer.Write emits as fields 1 to
 * 51, in the same order as its properties. C2G_USER_DATA_ACK2 through ACK5 split most of those
 * members among themselves: ACK2 takes the scalar and record members from Arena_MatchCount onward,
 * and ACK3 to ACK5 take the soldier, item, quest and guild members. Every other message and record
 * class is declared with an empty body.
 */
using System;
using System.Collections.Generic;

// The protocol types that DataSerializer registers and writes. Each holds only the members that
// the serializer reads or writes; a type whose members no line touches is left empty.
namespace ServerNet.Protocol.Tcp
{
	/// <summary>
	/// The properties are declared in field-number order, from Result as field 1 to NextSiegeTime
	/// as field 51. Adding a property here puts nothing on the wire unless Write also emits it
	/// under a new number.
	/// </summary>
	public class C2G_USER_DATA_ACK
	{
		/// <summary>
		/// Field 1 is a ushort, ranging from 0 to 65535, and a value of 0 is never written.
		/// </summary>
		public ushort Result { get; set; }
		/// <summary>
		/// A reference-typed single record that Write serializes without checking for null.
		/// </summary>
		public SUserData UserData { get; set; }
		/// <summary>
		/// List-typed properties may stay null. Write skips them, so a null list and an empty list
		/// both produce no bytes.
		/// </summary>
		public List<SDestinyTower> DestinyTowerList { get; set; }
		public List<SClearDungoenData> DungeonDataList { get; set; }
		public List<SItemCollection> ItemCollectionList { get; set; }
		public List<SSoldierCollection> SoldierCollectionList { get; set; }
		public List<SAchievement> AchievementList { get; set; }
		/// <summary>
		/// A DateTime is a value type and can never be null, so Write always emits it, including
		/// the default value.
		/// </summary>
		public DateTime ServerTime { get; set; }
		public List<SRequestFriend> RequestFriendList { get; set; }
		public List<SAcceptFriend> AcceptFriendList { get; set; }
		public SiegeDefence SiegeDefenceData { get; set; }
		public ArenaDefence ArenaDefenceData { get; set; }
		public List<SMailBox> MailBoxDataList { get; set; }
		public SGlobalSkill GlobalSkill { get; set; }
		public SDailyDungeon DailyDungeonList { get; set; }
		public List<SKeyData> KeyDataList { get; set; }
		/// <summary>
		/// An sbyte, ranging from -128 to 127, written as field 17 only when non-zero.
		/// </summary>
		public sbyte Siege_MatchCount { get; set; }
		public sbyte Arena_MatchCount { get; set; }
		public List<SShopData> ShopList { get; set; }
		public List<SRecommendFriend> RecommendFriendList { get; set; }
		public int DeleteCount { get; set; }
		public int Friend_Request_Count { get; set; }
		public int Friend_Count { get; set; }
		public sbyte Arena_AtkCount { get; set; }
		public DateTime Arena_AtkStartTime { get; set; }
		public List<SSiegeAtkWeapon> SiegeAtkWeaponList { get; set; }
		public List<SSiegeDefWeapon> SiegeDefWeaponList { get; set; }
		public SStar StarData { get; set; }
		public List<SStarCondition> StarConditionList { get; set; }
		public DateTime StarInitTime { get; set; }
		public SSiegeSend SiegeSendData { get; set; }
		public SPanterData PanterData { get; set; }
		public int Siege_AtkCount { get; set; }
		public DateTime MonthPaymentDay { get; set; }
		public STR_AccessTime TR_AccessTime { get; set; }
		public STR_KeyReward Tr_KeyReward { get; set; }
		public SShopTimeBuy ShopTimeBuy { get; set; }
		public DateTime NextDefaultTime { get; set; }
		public List<SSoldierData> SoldierDataList { get; set; }
		public List<SItemData> ItemDataList { get; set; }
		public List<SMaterialItemData> MaterialItemDataList { get; set; }
		public List<SQuest> QuestList { get; set; }
		public int HellInitSpend { get; set; }
		public int HellInitCount { get; set; }
		public DateTime ExpPortionEndTime { get; set; }
		public int CaratAccrue { get; set; }
		/// <summary>
		/// A long written as field 47. ACK2 declares the matching long as CaratReward, without the
		/// underscore.
		/// </summary>
		public long Carat_Reward { get; set; }
		public SGuild GuildInfo { get; set; }
		public List<SGuildMember> GuildMemberList { get; set; }
		public int EXPPackageCount { get; set; }
		/// <summary>
		/// Field 51, the highest field number that Write emits.
		/// </summary>
		public DateTime NextSiegeTime { get; set; }
	}

	/// <summary>
	/// Keeps the members of C2G_USER_DATA_ACK from Arena_MatchCount onward in the same relative
	/// order. It leaves out Siege_AtkCount and the soldier, item, quest and guild members, which
	/// ACK3, ACK4 and ACK5 hold. Siege_MatchCount and every member before it in ACK are also
	/// absent.
	/// </summary>
	public class C2G_USER_DATA_ACK2
	{
		public sbyte Arena_MatchCount { get; set; }
		public List<SShopData> ShopList { get; set; }
		public List<SRecommendFriend> RecommendFriendList { get; set; }
		public int DeleteCount { get; set; }
		public int Friend_Request_Count { get; set; }
		public int Friend_Count { get; set; }
		public sbyte Arena_AtkCount { get; set; }
		public DateTime Arena_AtkStartTime { get; set; }
		public List<SSiegeAtkWeapon> SiegeAtkWeaponList { get; set; }
		public List<SSiegeDefWeapon> SiegeDefWeaponList { get; set; }
		public SStar StarData { get; set; }
		public List<SStarCondition> StarConditionList { get; set; }
		public DateTime StarInitTime { get; set; }
		public SSiegeSend SiegeSendData { get; set; }
		public SPanterData PanterData { get; set; }
		public DateTime MonthPaymentDay { get; set; }
		public STR_AccessTime TR_AccessTime { get; set; }
		public STR_KeyReward Tr_KeyReward { get; set; }
		public SShopTimeBuy ShopTimeBuy { get; set; }
		public DateTime NextDefaultTime { get; set; }
		public int HellInitSpend { get; set; }
		public int HellInitCount { get; set; }
		public DateTime ExpPortionEndTime { get; set; }
		public int CaratAccrue { get; set; }
		public long CaratReward { get; set; }
		public int EXPPackageCount { get; set; }
		public DateTime NextSiegeTime { get; set; }
	}

	/// <summary>
	/// ACK3 holds only the soldier list, ACK4 the two item lists, and ACK5 the quest list plus
	/// guild information and members. Each of these properties shares its name and type with a
	/// member of C2G_USER_DATA_ACK.
	/// </summary>
	public class C2G_USER_DATA_ACK3
	{
		public List<SSoldierData> SoldierDataList { get; set; }
	}

	public class C2G_USER_DATA_ACK4
	{
		public List<SItemData> ItemDataList { get; set; }
		public List<SMaterialItemData> MaterialItemDataList { get; set; }
	}

	public class C2G_USER_DATA_ACK5
	{
		public List<SQuest> QuestList { get; set; }
		public SGuild GuildInfo { get; set; }
		public List<SGuildMember> GuildMemberList { get; set; }
	}

	/// <summary>
	/// These message classes declare no members. Every instance of one carries no data, and only
	/// its type tells it apart from the others.
	/// </summary>
	public class C2G_ACCOUNT_LOGIN_REQ { }
	public class C2G_ACCOUNT_LOGIN_ACK { }
	public class C2G_USER_TUTORIAL_REQ { }
	public class C2G_USER_TUTORIAL_ACK { }
	public class C2G_USER_CREATE_REQ { }
	public class C2G_USER_CREATE_ACK { }
	public class C2G_USER_DATA_REQ { }
	public class C2G_USER_DATA_ACK1 { }
	public class C2G_KEY_LOAD_ACK { }
	public class C2G_SERVER_HEARTBEAT_REQ { }
	public class C2G_SERVER_HEARTBEAT_ACK { }
	public class C2G_BOARD_LEVELUP_REQ { }
	public class C2G_BOARD_LEVELUP_ACK { }
	public class C2G_SERVER_TIME_REQ { }
	public class C2G_SERVER_TIME_ACK { }
	public class C2G_VIP_LEVELUP_ACK { }
	public class C2G_ACCOUNT_KICKOUT_ACK { }
	public class C2G_SERVER_VERSION_REQ { }
	public class C2G_SERVER_VERSION_ACK { }
	public class C2G_ACCOUNT_INTERLOCK_REQ { }
	public class C2G_ACCOUNT_INTERLOCK_ACK { }
	public class C2G_CLIENT_REPORT_REQ { }
	public class C2G_CLIENT_REPORT_ACK { }
	public class C2G_UPDATE_ACHIEVEMEN_ACK { }
	public class C2G_ACHIEVEMENT_REWARD_REQ { }
	public class C2G_ACHIEVEMENT_REWARD_ACK { }
	public class C2G_ARENA_BOARDCHANGE_REQ { }
	public class C2G_ARENA_BOARDCHANGE_ACK { }
	public class C2G_ARENA_FIND_REQ { }
	public class C2G_ARENA_FIND_ACK { }
	public class C2G_ARENA_BATTLESTART_REQ { }
	public class C2G_ARENA_BATTLESTART_ACK { }
	public class C2G_ARENA_BATTLEEND_REQ { }
	public class C2G_ARENA_BATTLEEND_ACK { }
	public class C2G_ARENA_RANKING_REQ { }
	public class C2G_ARENA_RANKING_ACK { }
	public class C2G_ARENA_BATTLERECORD_REQ { }
	public class C2G_ARENA_BATTLERECORD_ACK { }
	public class C2G_ARENA_ENTER_INITIALIZATION_REQ { }
	public class C2G_ARENA_ENTER_INITIALIZATION_ACK { }
	public class C2G_ARENA_COOLTIME_INITIALIZATION_REQ { }
	public class C2G_ARENA_COOLTIME_INITIALIZATION_ACK { }
	public class C2G_ARENA_BATTLEEND_NTF { }
	public class C2G_ATTENDANCE_CHECK_ACK { }
	public class C2G_CHAT_CHANNEL_SETTING_REQ { }
	public class C2G_CHAT_CHANNEL_SETTING_ACK { }
	public class C2G_CHAT_MESSAGE_REQ { }
	public class C2G_CHAT_MESSAGE_ACK { }
	public class C2G_SYSTEM_MESSAGE_ACK { }
	public class C2G_REVIEW_REQ { }
	public class C2G_REVIEW_ACK { }
	public class C2G_CHEAT_SOLDIER_REQ { }
	public class C2G_CHEAT_SOLDIER_ACK { }
	public class C2G_CHEAT_ITEM_REQ { }
	public class C2G_CHEAT_ITEM_ACK { }
	public class C2G_CHEAT_MONEY_REQ { }
	public class C2G_CHEAT_MONEY_ACK { }
	public class C2G_CHEAT_ACHIEVEMENT_REQ { }
	public class C2G_CHEAT_ACHIEVEMENT_ACK { }
	public class C2G_CHEAT_LEVEL_REQ { }
	public class C2G_CHEAT_LEVEL_ACK { }
	public class C2G_CHEAT_DUNGEON_REQ { }
	public class C2G_CHEAT_DUNGEON_ACK { }
	public class C2G_CHEAT_VIP_LEVEL_REQ { }
	public class C2G_CHEAT_VIP_LEVEL_ACK { }
	/// <summary>
	/// The record classes used as nested records and list elements in C2G_USER_DATA_ACK are
	/// declared here with no members. Their contents on the wire depend entirely on
	/// DataSerializer's Write overload for each type.
	/// </summary>
	public class SSoldierData { }
	public class SItemData { }
	public class SUserData { }
	public class SDestinyTower { }
	public class SClearDungoenData { }
	public class SItemCollection { }
	public class SSoldierCollection { }
	public class SAchievement { }
	public class SRequestFriend { }
	public class SAcceptFriend { }
	public class SiegeDefence { }
	public class ArenaDefence { }
	public class SMailBox { }
	public class SGlobalSkill { }
	public class SDailyDungeon { }
	public class SKeyData { }
	public class SShopData { }
	public class SRecommendFriend { }
	public class SSiegeAtkWeapon { }
	public class SSiegeDefWeapon { }
	public class SStar { }
	public class SStarCondition { }
	public class SSiegeSend { }
	public class SPanterData { }
	public class STR_AccessTime { }
	public class STR_KeyReward { }
	public class SShopTimeBuy { }
	public class SMaterialItemData { }
	public class SQuest { }
	public class SGuild { }
	public class SGuildMember { }
	public class ArenaData { }
	public class SArenaBattleRecord { }
	public class SAttendance { }
	public class Defence_SoldierData { }
}

// Registered from outside the ServerNet.Protocol.Tcp namespace.
public class ArenaInvadeState { }
