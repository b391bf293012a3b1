/*
 * Moves a SyncStepNotify between a MemoryStream and Data through protobuf-net for type code 49092;
 * Process does nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SyncStepNotify : Protocol
	{
		/// <summary>
		/// Public and pre-created, so fields can be set before Serialize.
		/// </summary>
		public SyncStepNotify Data = new SyncStepNotify();

		public override uint GetProtoType()
		{
			return 49092u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SyncStepNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SyncStepNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
