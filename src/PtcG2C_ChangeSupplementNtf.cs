/*
 * Message whose ChangeSupplementNtf body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ChangeSupplementNtf : Protocol
	{
		public ChangeSupplementNtf Data = new ChangeSupplementNtf();

		public override uint GetProtoType()
		{
			return 49008u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ChangeSupplementNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// A new ChangeSupplementNtf is read from the stream and replaces Data.
			this.Data = Serializer.Deserialize<ChangeSupplementNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
