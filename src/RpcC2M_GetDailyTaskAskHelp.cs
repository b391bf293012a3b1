/*
 * Requests daily task help information and feeds the reply to the guild daily task document.
 * OnReply runs three checks in order: a null reply shows an ERR_FAILED tip, and
 * ERR_INVALID_REQUEST goes to OnGetInvalidRequest with this handler's type name. Only ERR_SUCCESS
 * reaches OnGetTaskHelpInfo, and any other code is shown as a system tip.
 */
using System.IO;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GetDailyTaskAskHelp:Rpc
	{
		public TALNEVEX.GetDailyTaskAskHelpRes oRes = null;
		public TALNEVEX.GetDailyTaskAskHelpArg oArg = new TALNEVEX.GetDailyTaskAskHelpArg();
		public RpcC2M_GetDailyTaskAskHelp()
		{}
		public override uint GetRpcType()
		{
			return 46394u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDailyTaskAskHelpRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDailyTaskAskHelp.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDailyTaskAskHelp.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetDailyTaskAskHelp 
	{
		public static void OnReply(TALNEVEX.GetDailyTaskAskHelpArg oArg, TALNEVEX.GetDailyTaskAskHelpRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}

            // This must come before the success branch, or the else path would show this code as
            // an ordinary tip instead of giving it the invalid request handling.
            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string defInfo = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(defInfo);
                return;
            }
			if (oRes.result == TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XGuildDailyTaskDocument.Doc.OnGetTaskHelpInfo(oRes);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result);
			}
		}
		public static void OnTimeout(TALNEVEX.GetDailyTaskAskHelpArg oArg)
		{

		}
    }
}
