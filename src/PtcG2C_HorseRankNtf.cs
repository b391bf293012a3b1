/*
 * Keeps one HorseRankNtf in Data, which each DeSerialize replaces wholesale and Serialize writes
 * out. The Process override is empty, so the content stays unused.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HorseRankNtf : Protocol
	{
		public HorseRankNtf Data = new HorseRankNtf();

		public override uint GetProtoType()
		{
			return 49035u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseRankNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HorseRankNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
