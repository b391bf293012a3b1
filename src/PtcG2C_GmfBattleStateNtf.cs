/*
 * Frames GmfBattleStateNtf with its fixed type id. DeSerialize substitutes a decoded object for
 * Data and Serialize writes Data out. Process is empty, so the state it carries goes unused.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GmfBattleStateNtf : Protocol
	{
		public GmfBattleStateNtf Data = new GmfBattleStateNtf();

		public override uint GetProtoType()
		{
			return 49025u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GmfBattleStateNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GmfBattleStateNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
