/*
 * Carries a group chat apply notification. DeSerialize decodes the payload into Data, but the
 * processor reads none of it and only sets the group chat document's bShowMotion flag.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_GroupChatApply : Protocol
	{
		public TALNEVEX.GroupChatApplyNtf Data = new TALNEVEX.GroupChatApplyNtf();

		public override uint GetProtoType()
		{
			return 34424u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatApplyNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.GroupChatApplyNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GroupChatApply.Process(this);
		}
	}
}
