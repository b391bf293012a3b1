/*
 * Wraps a SkillResultData payload, whose type name differs from the class, under type code 49083
 * via protobuf-net; Process does nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SkillResult : Protocol
	{
		public SkillResultData Data = new SkillResultData();

		public override uint GetProtoType()
		{
			return 49083u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SkillResultData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads to the stream's end; trailing bytes would be taken as fields.
			this.Data = Serializer.Deserialize<SkillResultData>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
