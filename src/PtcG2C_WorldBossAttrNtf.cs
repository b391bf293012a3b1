/*
 * Holds one WorldBossAttrNtf message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_WorldBossAttrNtf : Protocol
	{
		public WorldBossAttrNtf Data = new WorldBossAttrNtf();

		public override uint GetProtoType()
		{
			return 49105u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<WorldBossAttrNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<WorldBossAttrNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
