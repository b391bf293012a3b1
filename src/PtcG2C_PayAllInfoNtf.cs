/*
 * Links type code 49060 with a PayAllInfoNtf that protobuf-net reads and writes; Process has no
 * body, so the message is only decoded.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PayAllInfoNtf : Protocol
	{
		public PayAllInfoNtf Data = new PayAllInfoNtf();

		public override uint GetProtoType()
		{
			return 49060u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// The position ends after the written bytes, so rewind before reading back.
			Serializer.Serialize<PayAllInfoNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<PayAllInfoNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
