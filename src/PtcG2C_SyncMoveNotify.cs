/*
 * Encodes and decodes a SyncMoveNotify with protobuf-net under type code 49091; decoded values
 * land in Data and Process ignores them.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SyncMoveNotify : Protocol
	{
		public SyncMoveNotify Data = new SyncMoveNotify();

		public override uint GetProtoType()
		{
			return 49091u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Leaves the stream positioned after the output; rewind before reading it back.
			Serializer.Serialize<SyncMoveNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SyncMoveNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
