/*
 * Passes the Data payload of each group chat issue count notification to the group chat document's
 * SysnGroupChatIssueCount.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcM2C_GroupChatIssueCount
	{
		public static void Process(PtcM2C_GroupChatIssueCount roPtc)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).SysnGroupChatIssueCount(roPtc.Data);
		}
	}
}
