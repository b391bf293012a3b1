/*
 * Converts LevelSealNtf between Data and the MemoryStream with protobuf-net. GetProtoType returns
 * the fixed id, and Process is empty, so the decoded values go unused.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LevelSealNtf : Protocol
	{
		public LevelSealNtf Data = new LevelSealNtf();

		public override uint GetProtoType()
		{
			return 49046u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LevelSealNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LevelSealNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
