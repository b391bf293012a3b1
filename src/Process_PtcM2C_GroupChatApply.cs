/*
 * Sets the group chat document's bShowMotion flag when a group chat apply notification arrives;
 * the payload is ignored.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcM2C_GroupChatApply
	{
		public static void Process(PtcM2C_GroupChatApply roPtc)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).bShowMotion = true;
		}
	}
}
