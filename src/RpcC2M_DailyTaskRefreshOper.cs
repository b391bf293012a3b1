/*
 * Sends a daily task refresh operation and passes the reply to the guild daily task document.
 * OnReply guards against a null reply with an ERR_FAILED tip and sends ERR_INVALID_REQUEST to
 * OnGetInvalidRequest, tagged with this handler's type name. Every other result, failing ones
 * included, is forwarded to OnGetTaskRefreshOperResult together with the request.
 */
using System.IO;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_DailyTaskRefreshOper:Rpc
	{
		public TALNEVEX.DailyTaskRefreshOperRes oRes = null;
		public TALNEVEX.DailyTaskRefreshOperArg oArg = new TALNEVEX.DailyTaskRefreshOperArg();
		public RpcC2M_DailyTaskRefreshOper()
		{}
		public override uint GetRpcType()
		{
			return 31675u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.DailyTaskRefreshOperRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_DailyTaskRefreshOper.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_DailyTaskRefreshOper.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_DailyTaskRefreshOper 
	{
		public static void OnReply(TALNEVEX.DailyTaskRefreshOperArg oArg, TALNEVEX.DailyTaskRefreshOperRes oRes)
		{
			// This is checked before oRes.result is read; without it a missing reply would throw
			// on the next test.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}

            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // Yields "XMainClient.Process_RpcC2M_DailyTaskRefreshOper", the class that
                // declares OnReply.
                string defInfo = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(defInfo);
                return;
            }
			XGuildDailyTaskDocument.Doc.OnGetTaskRefreshOperResult(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.DailyTaskRefreshOperArg oArg)
		{

		}
    }
}
