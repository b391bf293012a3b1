/*
 * Reads FastMBConfirmNtf payloads into a new Data object or writes them from the current one. The
 * id comes from GetProtoType, and Process does not use the content.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FastMBConfirmNtf : Protocol
	{
		public FastMBConfirmNtf Data = new FastMBConfirmNtf();

		public override uint GetProtoType()
		{
			return 49017u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FastMBConfirmNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FastMBConfirmNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
