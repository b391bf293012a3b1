/*
 * Receives a server push that carries a guild fishing result and passes it to the guild fishing
 * document. DeSerialize replaces Data with a newly decoded GuildFishInfo, and Process forwards
 * that object to OnFishingResultGet.
 */
using System.IO;

using XUtliPoolLib;
using ProtoBuf;
using UnityEngine;
using System.Diagnostics;

namespace XMainClient
{
	class PtcM2C_UpdateGuildFishInfo : Protocol
	{
		public PtcM2C_UpdateGuildFishInfo()
		{
		}

		/// <summary>
		/// The empty starting instance is what Serialize would write. An incoming message replaces
		/// the reference in DeSerialize.
		/// </summary>
		public TALNEVEX.GuildFishInfo Data = new TALNEVEX.GuildFishInfo();

		public override uint GetProtoType()
		{
			return 29709u;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildFishInfo>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GuildFishInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_UpdateGuildFishInfo.Process(this);
		}
	}

	class Process_PtcM2C_UpdateGuildFishInfo
	{
		public static void Process(PtcM2C_UpdateGuildFishInfo roPtc)
		{
			TALNEVEX.GuildFishInfo oFishInfo = roPtc.Data;
			XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID).OnFishingResultGet(oFishInfo);

		}
	}
}
