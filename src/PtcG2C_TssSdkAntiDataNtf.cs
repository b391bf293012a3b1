/*
 * Carries a TssSdkAntiDataNtf under type code 49096, serialised to and from a MemoryStream by
 * protobuf-net; Process takes no action.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_TssSdkAntiDataNtf : Protocol
	{
		public TssSdkAntiDataNtf Data = new TssSdkAntiDataNtf();

		public override uint GetProtoType()
		{
			return 49096u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Writes from the current position; the stream is not rewound afterwards.
			Serializer.Serialize<TssSdkAntiDataNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TssSdkAntiDataNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
