/*
 * Carries a group chat issue count notification. DeSerialize replaces the empty Data created at
 * construction with the decoded payload, and Process passes the message to its processor, which
 * hands Data to the group chat document.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_GroupChatIssueCount : Protocol
	{
		public TALNEVEX.GroupChatIssueCountNtf Data = new TALNEVEX.GroupChatIssueCountNtf();

		public override uint GetProtoType()
		{
			return 61968u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatIssueCountNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.GroupChatIssueCountNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GroupChatIssueCount.Process(this);
		}
	}
}
