/*
 * Sends a weekly task item turn-over request and routes its reply. OnReply checks the result:
 * ERR_SUCCESS passes the request and the reply to the guild weekly bounty document's
 * OnTurnOverWeeklyTaskReply, and any other code is shown as a system tip. The timeout handler is
 * empty, so an unanswered request leaves the document unchanged.
 */
using System.IO;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_TurnOverWeeklyTaskItem:Rpc
	{
		public TALNEVEX.TurnOverWeeklyTaskItemRes oRes = null;
		public TALNEVEX.TurnOverWeeklyTaskItemArg oArg = new TALNEVEX.TurnOverWeeklyTaskItemArg();
		public RpcC2G_TurnOverWeeklyTaskItem()
		{}
		public override uint GetRpcType()
		{
			return 19937u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.TurnOverWeeklyTaskItemRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_TurnOverWeeklyTaskItem.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TurnOverWeeklyTaskItem.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_TurnOverWeeklyTaskItem 
	{
		public static void OnReply(TALNEVEX.TurnOverWeeklyTaskItemArg oArg, TALNEVEX.TurnOverWeeklyTaskItemRes oRes)
		{
			// Only ERR_SUCCESS reaches the document, and every other value goes to the tip.
			if (oRes.result == TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XGuildWeeklyBountyDocument.Doc.OnTurnOverWeeklyTaskReply(oArg, oRes);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result);
			}
		}
		public static void OnTimeout(TALNEVEX.TurnOverWeeklyTaskItemArg oArg)
		{
		}
    }
}
