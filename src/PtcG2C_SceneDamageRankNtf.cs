/*
 * Moves a SceneDamageRankNtf between a MemoryStream and Data using protobuf-net for type code
 * 49077; Process takes no action on it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SceneDamageRankNtf : Protocol
	{
		public SceneDamageRankNtf Data = new SceneDamageRankNtf();

		public override uint GetProtoType()
		{
			return 49077u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SceneDamageRankNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Consumes the rest of the stream, so it should contain only this message.
			this.Data = Serializer.Deserialize<SceneDamageRankNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
