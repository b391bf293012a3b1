/*
 * Carries a SkillChangedNtf for type code 49081, converted by protobuf-net in both directions;
 * Process is empty.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SkillChangedNtf : Protocol
	{
		public SkillChangedNtf Data = new SkillChangedNtf();

		public override uint GetProtoType()
		{
			return 49081u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SkillChangedNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces the Data reference rather than updating the existing object in place.
			this.Data = Serializer.Deserialize<SkillChangedNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
