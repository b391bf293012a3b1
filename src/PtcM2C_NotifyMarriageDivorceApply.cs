/*
 * Carries a marriage divorce apply notification. Data begins as an empty instance and is replaced
 * by DeSerialize; Process then routes the whole message through its processor to the wedding
 * document's divorce handler.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_NotifyMarriageDivorceApply : Protocol
	{
		public TALNEVEX.NotifyMarriageDivorceApplyData Data = new TALNEVEX.NotifyMarriageDivorceApplyData();

		public override uint GetProtoType()
		{
			return 32886u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NotifyMarriageDivorceApplyData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.NotifyMarriageDivorceApplyData>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NotifyMarriageDivorceApply.Process(this);
		}
	}
}
