/*
 * Exercises DataSerializer as a protobuf-net model. Messages are written to a rewound MemoryStream
 * and then either read back into a typed object or walked header by header to list their top-level
 * field numbers. Filled builds the test messages by reflection, and Serialize feeds both RoundTrip
 * and Fields. The tests check type registration, field order, which values are left off, list
 * merging, skipping of unknown tags and the failure on a null record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using ServerNet.Protocol.Tcp;
using Xunit;

public class DataSerializerTests
{
	readonly DataSerializer model = new DataSerializer();

	// A message with every scalar at 1, every DateTime set,
	// every single record created and every list holding one entry.
	static T Filled<T>() where T : new()
	{
		T message = new T();
		foreach (var property in typeof(T).GetProperties())
		{
			Type type = property.PropertyType;
			// DateTime is tested before IsClass because it is a struct. Class-typed properties
			// (records and lists) need a public parameterless constructor. Other value types are
			// converted from the int 1, so a long property gets 1L.
			object value = type == typeof(DateTime) ? new DateTime(2026, 12, 13, 10, 30, 0)
				: type.IsClass ? Activator.CreateInstance(type)
				: Convert.ChangeType(1, type);
			if (value is IList list)
			{
				// Each list gets one element of its first generic argument, so a List<SQuest>
				// holds one SQuest.
				list.Add(Activator.CreateInstance(type.GetGenericArguments()[0]));
			}
			property.SetValue(message, value);
		}
		return message;
	}

	MemoryStream Serialize(object message)
	{
		var stream = new MemoryStream();
		model.Serialize(stream, message);
		// Rewinding is needed so readers start at the first byte; otherwise they would see an
		// empty stream.
		stream.Position = 0;
		return stream;
	}

	T RoundTrip<T>(T message, T into = null) where T : class
	{
		// A null into makes the model create a new instance, while a supplied one is filled in
		// place.
		return (T)model.Deserialize(Serialize(message), into, typeof(T));
	}

	// The top-level field numbers of a serialized message, in wire order.
	List<int> Fields(object message)
	{
		var fields = new List<int>();
		using (var reader = ProtoReader.Create(Serialize(message), model, null))
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the stream. SkipField moves past each
			// payload so the next header is read at the right offset. A repeated field yields its
			// number once per element.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				fields.Add(field);
				reader.SkipField();
			}
		}
		return fields;
	}

	[Fact]
	public void IsDefinedForEveryRegisteredTypeOnly()
	{
		Type[] registered = typeof(DataSerializer).Assembly.GetExportedTypes().Where(t => t != typeof(DataSerializer)).ToArray();
		// Counts every exported type except the serializer itself.
		Assert.Equal(106, registered.Length);
		Assert.All(registered, t => Assert.True(model.IsDefined(t), t.Name));
		Assert.False(model.IsDefined(typeof(DataSerializerTests)));
		Assert.False(model.IsDefined(typeof(string)));
	}

	[Fact]
	public void UserDataAckWritesFields1To51InOrder()
	{
		Assert.Equal(Enumerable.Range(1, 51), Fields(Filled<C2G_USER_DATA_ACK>()));
	}

	[Fact]
	public void UserDataAck2RoundTrips()
	{
		C2G_USER_DATA_ACK2 sent = Filled<C2G_USER_DATA_ACK2>();
		// A negative value and one above the int range check that sign and 64-bit width survive.
		// ShopList now holds two entries.
		sent.Arena_MatchCount = -5;
		sent.CaratReward = 5000000000L;
		sent.ShopList.Add(new SShopData());
		C2G_USER_DATA_ACK2 received = RoundTrip(sent);
		foreach (var property in typeof(C2G_USER_DATA_ACK2).GetProperties())
		{
			object expected = property.GetValue(sent), actual = property.GetValue(received);
			// Lists are compared by count, records only by their type, and scalars by value.
			if (expected is IList list)
			{
				Assert.Equal(list.Count, ((IList)actual).Count);
			}
			else if (property.PropertyType.IsClass)
			{
				Assert.IsType(property.PropertyType, actual);
			}
			else
			{
				Assert.Equal(expected, actual);
			}
		}
	}

	[Fact]
	public void UserDataAck3RoundTripsSoldiers()
	{
		var sent = new C2G_USER_DATA_ACK3 { SoldierDataList = new List<SSoldierData> { new SSoldierData(), new SSoldierData() } };
		Assert.Equal(2, RoundTrip(sent).SoldierDataList.Count);
	}

	[Fact]
	public void UserDataAck4RoundTripsItemsAndMaterials()
	{
		var sent = new C2G_USER_DATA_ACK4
		{
			ItemDataList = new List<SItemData> { new SItemData(), new SItemData(), new SItemData() },
			MaterialItemDataList = new List<SMaterialItemData> { new SMaterialItemData() },
		};
		C2G_USER_DATA_ACK4 received = RoundTrip(sent);
		Assert.Equal(3, received.ItemDataList.Count);
		Assert.Single(received.MaterialItemDataList);
	}

	[Fact]
	public void UserDataAck5WritesQuestsGuildAndMembers()
	{
		var sent = new C2G_USER_DATA_ACK5
		{
			QuestList = new List<SQuest> { new SQuest(), new SQuest() },
			GuildInfo = new SGuild(),
			GuildMemberList = new List<SGuildMember> { new SGuildMember(), new SGuildMember() },
		};
		// Two quests, one guild and two members give field 1 twice, field 2 once and field 3
		// twice.
		Assert.Equal(new[] { 1, 1, 2, 3, 3 }, Fields(sent));
	}

	[Fact]
	public void ZeroScalarsAndNullListsAreLeftOffButDefaultDatesAndRecordsAreWritten()
	{
		var sent = new C2G_USER_DATA_ACK2
		{
			StarData = new SStar(),
			SiegeSendData = new SSiegeSend(),
			PanterData = new SPanterData(),
			TR_AccessTime = new STR_AccessTime(),
			Tr_KeyReward = new STR_KeyReward(),
			ShopTimeBuy = new SShopTimeBuy(),
		};
		// Only the default DateTime properties and the six records set here appear; zero scalars
		// and null lists produce no field.
		Assert.Equal(new[] { 8, 11, 13, 14, 15, 16, 17, 18, 19, 20, 24, 28 }, Fields(sent));
	}

	[Fact]
	public void DeserializingAppendsToListsAlreadyHeld()
	{
		var held = new List<SSoldierData> { new SSoldierData() };
		var into = new C2G_USER_DATA_ACK3 { SoldierDataList = held };
		var sent = new C2G_USER_DATA_ACK3 { SoldierDataList = new List<SSoldierData> { new SSoldierData(), new SSoldierData() } };
		// The held list is reused rather than replaced, so one held entry plus two sent gives 3.
		Assert.Same(held, RoundTrip(sent, into).SoldierDataList);
		Assert.Equal(3, held.Count);
	}

	[Fact]
	public void UnknownTag23IsSkippedAndLaterFieldsRead()
	{
		// Field 23 as a varint of 7, then field 27 (EXPPackageCount) as a varint of 5.
		var stream = new MemoryStream(new byte[] { 0xB8, 0x01, 0x07, 0xD8, 0x01, 0x05 });
		var received = (C2G_USER_DATA_ACK2)model.Deserialize(stream, null, typeof(C2G_USER_DATA_ACK2));
		Assert.Equal(5, received.EXPPackageCount);
	}

	[Fact]
	public void NullSingleRecordThrows()
	{
		var sent = new C2G_USER_DATA_ACK5 { QuestList = new List<SQuest> { new SQuest() } };
		// GuildInfo is left null, and a null single record makes Serialize throw, while null lists
		// are simply omitted.
		Assert.Throws<NullReferenceException>(() => model.Serialize(new MemoryStream(), sent));
	}
}
