/*
 * Carries a battle statistics notification. DeSerialize replaces Data with the protobuf-decoded
 * payload, and Process hands the message to its processor, which forwards Data to the combat
 * statistics document.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_BattleStatisticsNtf : Protocol
	{
		public TALNEVEX.BattleStatisticsNtf Data = new TALNEVEX.BattleStatisticsNtf();

		public override uint GetProtoType()
		{
			return 65061u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.BattleStatisticsNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.BattleStatisticsNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_BattleStatisticsNtf.Process(this);
		}
	}
}
