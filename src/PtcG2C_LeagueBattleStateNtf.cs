/*
 * Wraps a LeagueBattleStateNtf for the protocol layer. protobuf-net converts Data and GetProtoType
 * returns its constant id. Process is empty, so the state is never read.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LeagueBattleStateNtf : Protocol
	{
		public LeagueBattleStateNtf Data = new LeagueBattleStateNtf();

		public override uint GetProtoType()
		{
			return 49042u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleStateNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeagueBattleStateNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
