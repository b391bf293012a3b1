/*
 * Encodes GSErrorNotify messages from Data and decodes them into Data with protobuf-net,
 * identified by the constant from GetProtoType. Process contains no statements, so the message is
 * then left alone.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GSErrorNotify : Protocol
	{
		public GSErrorNotify Data = new GSErrorNotify();

		public override uint GetProtoType()
		{
			return 49023u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GSErrorNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GSErrorNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
