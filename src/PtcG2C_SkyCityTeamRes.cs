/*
 * Moves a SkyCityTeamRes between a MemoryStream and Data via protobuf-net for type code 49085;
 * Process has no body.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SkyCityTeamRes : Protocol
	{
		public SkyCityTeamRes Data = new SkyCityTeamRes();

		public override uint GetProtoType()
		{
			return 49085u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SkyCityTeamRes>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// A fresh object replaces Data; earlier references keep the old contents.
			this.Data = Serializer.Deserialize<SkyCityTeamRes>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
