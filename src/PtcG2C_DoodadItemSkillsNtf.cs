/*
 * Binds the DoodadItemSkillsNtf contract to its type id. The two stream methods are plain
 * protobuf-net calls on Data. Process has an empty body, so nothing reads Data when it runs.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_DoodadItemSkillsNtf : Protocol
	{
		public DoodadItemSkillsNtf Data = new DoodadItemSkillsNtf();

		public override uint GetProtoType()
		{
			return 49014u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DoodadItemSkillsNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<DoodadItemSkillsNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
