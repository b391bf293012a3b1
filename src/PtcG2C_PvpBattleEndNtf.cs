/*
 * Pairs type code 49067 with a PvpBattleEndNtf body converted by protobuf-net; Process is empty,
 * so decoding only updates Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PvpBattleEndNtf : Protocol
	{
		/// <summary>
		/// Public field: fill it before Serialize, read it after DeSerialize.
		/// </summary>
		public PvpBattleEndNtf Data = new PvpBattleEndNtf();

		public override uint GetProtoType()
		{
			return 49067u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PvpBattleEndNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<PvpBattleEndNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
