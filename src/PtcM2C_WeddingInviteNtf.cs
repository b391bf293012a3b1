/*
 * Carries a wedding invite notification. DeSerialize decodes it into Data with protobuf-net, and
 * Process forwards the whole message through its processor to the wedding document's invite
 * handler.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_WeddingInviteNtf : Protocol
	{
		public TALNEVEX.WeddingInviteNtf Data = new TALNEVEX.WeddingInviteNtf();

		public override uint GetProtoType()
		{
			return 35104u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WeddingInviteNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.WeddingInviteNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_WeddingInviteNtf.Process(this);
		}
	}
}
