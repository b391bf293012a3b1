/*
 * Pairs type code 49084 with a SkyCityEstimateRes that protobuf-net serialises; decoding stores it
 * in Data, and Process leaves it unread.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SkyCityEstimateRes : Protocol
	{
		/// <summary>
		/// Pre-created so Serialize has an object even before any decode.
		/// </summary>
		public SkyCityEstimateRes Data = new SkyCityEstimateRes();

		public override uint GetProtoType()
		{
			return 49084u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SkyCityEstimateRes>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SkyCityEstimateRes>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
