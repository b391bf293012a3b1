/*
 * Tells the group-chat document that a group was dismissed, passing the pushed group id and role
 * id unchanged.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcM2C_GroupChatDismiss
	{
		public static void Process(PtcM2C_GroupChatDismiss roPtc)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ResDismissGroup(roPtc.Data.groupchatID, roPtc.Data.roleid);
		}
	}
}
