/*
 * Hands the battle pass book info reply to the document, and drops it if the reply is null.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_BattlePassInfo
	{
		public static void OnReply(BattlePassInfoArg oArg, BattlePassInfoRes oRes)
		{
			if (oRes == null)
			{
				return;
			}
			XBattlePassDocument.Doc.OnGetBookInfo(oRes);
		}

		public static void OnTimeout(BattlePassInfoArg oArg)
		{

		}
	}
}
