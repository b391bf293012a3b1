/*
 * Wraps FiveDayRewardNTF for serialization. protobuf-net writes Data to the MemoryStream or
 * replaces it from the stream. Process is empty and never inspects the decoded fields.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FiveDayRewardNTF : Protocol
	{
		public FiveDayRewardNTF Data = new FiveDayRewardNTF();

		public override uint GetProtoType()
		{
			return 49020u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FiveDayRewardNTF>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FiveDayRewardNTF>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
