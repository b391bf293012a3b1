/*
 * Message whose BossRushOneFinishNtf body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_BossRushOneFinishNtf : Protocol
	{
		public BossRushOneFinishNtf Data = new BossRushOneFinishNtf();

		public override uint GetProtoType()
		{
			return 49006u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<BossRushOneFinishNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The decoded body replaces Data as a new object.
			this.Data = Serializer.Deserialize<BossRushOneFinishNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
