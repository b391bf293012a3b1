/*
 * Message whose ChangeFashionNotify body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ChangeFashionNotify : Protocol
	{
		public ChangeFashionNotify Data = new ChangeFashionNotify();

		public override uint GetProtoType()
		{
			// Each protocol class here returns its own fixed type number.
			return 49007u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ChangeFashionNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ChangeFashionNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
