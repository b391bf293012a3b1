/*
 * Decodes IBShopIcon messages into Data or encodes them from it on the MemoryStream. GetProtoType
 * supplies the id, and Process does not touch the decoded value.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_IBShopIcon : Protocol
	{
		public IBShopIcon Data = new IBShopIcon();

		public override uint GetProtoType()
		{
			return 49037u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<IBShopIcon>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<IBShopIcon>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
