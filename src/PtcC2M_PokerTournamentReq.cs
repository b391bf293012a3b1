/*
 * A send-only protocol carrying a GuildCardMatchReq under type 3685. The caller fills Data, which
 * starts as an empty message, and Serialize writes it with protobuf-net.
 */
using System;
using XUtliPoolLib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcC2M_PokerTournamentReq : Protocol
	{
		public TALNEVEX.GuildCardMatchReq Data = new TALNEVEX.GuildCardMatchReq();
		public override uint GetProtoType()
		{
			return 3685u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GuildCardMatchReq>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<GuildCardMatchReq>(stream);
		}

		public override void Process()
		{
			// Receiving this type is not expected, so Process throws instead of dispatching.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
