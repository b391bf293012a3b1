/*
 * Handles encoding for a HallIconSNtf. protobuf-net writes Data to the given stream or rebuilds it
 * from that stream. The empty Process override means the decoded values reach no other code from
 * Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HallIconSNtf : Protocol
	{
		public HallIconSNtf Data = new HallIconSNtf();

		public override uint GetProtoType()
		{
			return 49029u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HallIconSNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HallIconSNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
