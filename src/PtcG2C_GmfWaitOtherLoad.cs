/*
 * Puts a GmfWaitOtherLoad on the wire and takes it off again. Data is the only payload field, and
 * Process finishes without reading it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GmfWaitOtherLoad : Protocol
	{
		public GmfWaitOtherLoad Data = new GmfWaitOtherLoad();

		public override uint GetProtoType()
		{
			return 49027u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GmfWaitOtherLoad>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GmfWaitOtherLoad>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
