/*
 * Encodes and decodes a NotifyWatchIconNum2Client with protobuf-net under type code 49057; after
 * DeSerialize the new values sit in Data, and Process does nothing further.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_NotifyWatchIconNum2Client : Protocol
	{
		public NotifyWatchIconNum2Client Data = new NotifyWatchIconNum2Client();

		public override uint GetProtoType()
		{
			return 49057u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NotifyWatchIconNum2Client>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Any DeSerialize overwrites values set on Data before it.
			this.Data = Serializer.Deserialize<NotifyWatchIconNum2Client>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
