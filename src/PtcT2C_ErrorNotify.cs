/*
 * Holds one ErrorNotify message in Data and reads or writes it with protobuf-net; Process does
 * nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcT2C_ErrorNotify : Protocol
	{
		public ErrorNotify Data = new ErrorNotify();

		public override uint GetProtoType()
		{
			return 49134u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ErrorNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<ErrorNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
