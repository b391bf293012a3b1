/*
 * Hands the whole pushed group-chat manager payload to the group-chat document's ResChangePlayer.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcM2C_GroupChatManager
	{
		public static void Process(PtcM2C_GroupChatManager roPtc)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ResChangePlayer(roPtc.Data);
		}
	}
}
