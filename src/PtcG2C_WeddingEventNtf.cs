/*
 * Carries a wedding event notification. The payload that DeSerialize decodes into Data reaches the
 * wedding document when Process calls its processor with the whole message.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WeddingEventNtf : Protocol
	{
		public TALNEVEX.WeddingEventNtf Data = new TALNEVEX.WeddingEventNtf();

		public override uint GetProtoType()
		{
			return 51472u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WeddingEventNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.WeddingEventNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WeddingEventNtf.Process(this);
		}
	}
}
