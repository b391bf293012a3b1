/*
 * Carries a StartBattleFailedNtf under type code 49089, encoded and decoded by protobuf-net;
 * Process is empty, so the payload stays in Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_StartBattleFailedNtf : Protocol
	{
		public StartBattleFailedNtf Data = new StartBattleFailedNtf();

		public override uint GetProtoType()
		{
			return 49089u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<StartBattleFailedNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads until the stream ends; the buffer should hold only this message.
			this.Data = Serializer.Deserialize<StartBattleFailedNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
