/*
 * Moves HeroKillNotify data between Data and the stream through protobuf-net's generic calls,
 * keyed by the id GetProtoType returns. Process is left empty and does nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HeroKillNotify : Protocol
	{
		public HeroKillNotify Data = new HeroKillNotify();

		public override uint GetProtoType()
		{
			return 49032u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HeroKillNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HeroKillNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
