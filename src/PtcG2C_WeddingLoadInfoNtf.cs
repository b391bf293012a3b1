/*
 * Carries wedding load info. Serialize and DeSerialize map Data to and from protobuf bytes, and
 * Process passes the whole message, not just Data, through its processor to the wedding document.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WeddingLoadInfoNtf : Protocol
	{
		public TALNEVEX.WeddingLoadInfoNtf Data = new TALNEVEX.WeddingLoadInfoNtf();

		public override uint GetProtoType()
		{
			return 61694u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WeddingLoadInfoNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.WeddingLoadInfoNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WeddingLoadInfoNtf.Process(this);
		}
	}
}
