/*
 * Receives GuildGoblinKillNtf payloads into Data through DeSerialize and sends them out through
 * Serialize, both via protobuf-net. GetProtoType gives the id, and Process performs no action.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GuildGoblinKillNtf : Protocol
	{
		public GuildGoblinKillNtf Data = new GuildGoblinKillNtf();

		public override uint GetProtoType()
		{
			return 49028u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GuildGoblinKillNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GuildGoblinKillNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
