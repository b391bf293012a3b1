/*
 * Message whose AttributeChangeNotify body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_AttributeChangeNotify : Protocol
	{
		public AttributeChangeNotify Data = new AttributeChangeNotify();

		public override uint GetProtoType()
		{
			return 49002u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<AttributeChangeNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The stream is read into a new object that replaces Data.
			this.Data = Serializer.Deserialize<AttributeChangeNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
