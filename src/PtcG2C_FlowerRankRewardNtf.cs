/*
 * Passes a FlowerRankRewardNtf through Data. DeSerialize assigns a newly decoded instance and
 * Serialize writes the existing one. Process is an empty override that leaves the message unread.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FlowerRankRewardNtf : Protocol
	{
		public FlowerRankRewardNtf Data = new FlowerRankRewardNtf();

		public override uint GetProtoType()
		{
			return 49022u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FlowerRankRewardNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FlowerRankRewardNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
