/*
 * Wraps HeroBattleTipsNtf for transport. The MemoryStream methods delegate to protobuf-net, and
 * Data starts as an instance so Serialize has one before any decode. Process ignores the decoded
 * message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HeroBattleTipsNtf : Protocol
	{
		public HeroBattleTipsNtf Data = new HeroBattleTipsNtf();

		public override uint GetProtoType()
		{
			return 49031u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HeroBattleTipsNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HeroBattleTipsNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
