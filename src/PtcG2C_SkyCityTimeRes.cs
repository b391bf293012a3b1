/*
 * Encodes and decodes a SkyCityTimeRes through protobuf-net under type code 49086; Process ignores
 * the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SkyCityTimeRes : Protocol
	{
		public SkyCityTimeRes Data = new SkyCityTimeRes();

		public override uint GetProtoType()
		{
			return 49086u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Writes from the current stream position and leaves the position after the output.
			Serializer.Serialize<SkyCityTimeRes>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SkyCityTimeRes>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
