/*
 * Passes both the request and the reply of a battle pass task query to the document, skipping null
 * replies.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_BattlePassTask
	{
		public static void OnReply(BattlePassTaskArg oArg, BattlePassTaskRes oRes)
		{
			if (oRes == null)
			{
				return;
			}
			XBattlePassDocument.Doc.OnGetTaskInfo(oArg, oRes);
		}

		public static void OnTimeout(BattlePassTaskArg oArg)
		{

		}
	}
}
