/*
 * Decodes a ShareRandomGiftNtf under type code 46489 and hands the protocol object, with Data
 * attached, to Process_PtcG2C_ShareRandomGiftNtf.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ShareRandomGiftNtf : Protocol
	{
		public ShareRandomGiftNtf Data = new ShareRandomGiftNtf();

		public override uint GetProtoType()
		{
			return 46489u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ShareRandomGiftNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ShareRandomGiftNtf>(stream);
		}

		public override void Process()
		{
			// Passes the wrapper, so DeSerialize should already have filled Data.
			Process_PtcG2C_ShareRandomGiftNtf.Process(this);
		}
	}
}
