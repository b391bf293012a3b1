/*
 * Encodes and decodes an EntityTargetChangeNtf through Data with protobuf-net. GetProtoType
 * returns the constant id for it, and Process does nothing with the decoded fields.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_EntityTargetChangeNtf : Protocol
	{
		public EntityTargetChangeNtf Data = new EntityTargetChangeNtf();

		public override uint GetProtoType()
		{
			return 49016u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EntityTargetChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<EntityTargetChangeNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
