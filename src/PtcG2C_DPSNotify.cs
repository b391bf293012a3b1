/*
 * Holds a DPSNotify payload in Data, which starts as an empty instance so Serialize has something
 * to write before any read. DeSerialize replaces it, and Process ends without using it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_DPSNotify : Protocol
	{
		public DPSNotify Data = new DPSNotify();

		public override uint GetProtoType()
		{
			return 49012u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DPSNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<DPSNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
