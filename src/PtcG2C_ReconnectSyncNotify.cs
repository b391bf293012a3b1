/*
 * Encodes and decodes a ReconnectSyncNotify through protobuf-net for type code 49073; Process
 * ignores it, so the payload only lives in Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ReconnectSyncNotify : Protocol
	{
		/// <summary>
		/// Default instance gives Serialize a non-null object before any read.
		/// </summary>
		public ReconnectSyncNotify Data = new ReconnectSyncNotify();

		public override uint GetProtoType()
		{
			return 49073u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReconnectSyncNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ReconnectSyncNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
