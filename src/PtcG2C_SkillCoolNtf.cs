/*
 * Encodes and decodes a SkillCoolNtf with protobuf-net under type code 49082; decoded values stay
 * in Data, unused by Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SkillCoolNtf : Protocol
	{
		public SkillCoolNtf Data = new SkillCoolNtf();

		public override uint GetProtoType()
		{
			return 49082u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// The stream is left after the written bytes, so rewind before any read.
			Serializer.Serialize<SkillCoolNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SkillCoolNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
