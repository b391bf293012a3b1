/*
 * Binds type code 49053 to a MobaSignalBroadcast payload, serialised to and from a MemoryStream by
 * protobuf-net; Process takes no action on it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MobaSignalBroadcast : Protocol
	{
		public MobaSignalBroadcast Data = new MobaSignalBroadcast();

		public override uint GetProtoType()
		{
			return 49053u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MobaSignalBroadcast>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads protobuf fields up to the stream's end, so the stream should hold only this
			// message.
			this.Data = Serializer.Deserialize<MobaSignalBroadcast>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
