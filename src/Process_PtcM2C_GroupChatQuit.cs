/*
 * Passes the group id from a pushed quit notice to the same ResQuitGroup call that ends a
 * successful quit request.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcM2C_GroupChatQuit
	{
		public static void Process(PtcM2C_GroupChatQuit roPtc)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ResQuitGroup(roPtc.Data.groupchatID);
		}
	}
}
