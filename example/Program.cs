using System;
using System.Collections.Generic;
using System.IO;
using ServerNet.Protocol.Tcp;

// Serializes a C2G_USER_DATA_ACK2 through DataSerializer, reads it back and prints what came back.
var model = new DataSerializer();
var sent = new C2G_USER_DATA_ACK2
{
	Arena_MatchCount = 3,
	Friend_Count = 12,
	CaratReward = 5000000000L,
	NextSiegeTime = new DateTime(2026, 12, 13, 18, 0, 0),
	ShopList = new List<SShopData> { new SShopData(), new SShopData() },
	// The single records are always written, so each must hold a value.
	StarData = new SStar(),
	SiegeSendData = new SSiegeSend(),
	PanterData = new SPanterData(),
	TR_AccessTime = new STR_AccessTime(),
	Tr_KeyReward = new STR_KeyReward(),
	ShopTimeBuy = new SShopTimeBuy(),
};

var stream = new MemoryStream();
model.Serialize(stream, sent);
stream.Position = 0;
var received = (C2G_USER_DATA_ACK2)model.Deserialize(stream, null, typeof(C2G_USER_DATA_ACK2));

Console.WriteLine($"{stream.Length} bytes");
Console.WriteLine($"Arena_MatchCount: {received.Arena_MatchCount}");
Console.WriteLine($"Friend_Count: {received.Friend_Count}");
Console.WriteLine($"CaratReward: {received.CaratReward}");
Console.WriteLine($"NextSiegeTime: {received.NextSiegeTime:yyyy-MM-dd HH:mm}");
Console.WriteLine($"ShopList: {received.ShopList.Count} entries");
