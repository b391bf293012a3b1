/*
 * Carries a marriage apply notification whose payload lives in Data. DeSerialize fills Data from
 * protobuf bytes, and Process sends the whole message through its processor to the wedding
 * document.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_NotifyMarriageApply : Protocol
	{
		public TALNEVEX.NotifyMarriageApplyData Data = new TALNEVEX.NotifyMarriageApplyData();

		public override uint GetProtoType()
		{
			return 42923u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NotifyMarriageApplyData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.NotifyMarriageApplyData>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NotifyMarriageApply.Process(this);
		}
	}
}
