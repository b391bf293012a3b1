/*
 * Holds one KeepAlivePingReq message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcT2C_KeepAlivePingReq : Protocol
	{
		public KeepAlivePingReq Data = new KeepAlivePingReq();

		public override uint GetProtoType()
		{
			return 49135u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<KeepAlivePingReq>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<KeepAlivePingReq>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
