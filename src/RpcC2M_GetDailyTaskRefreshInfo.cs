/*
 * Fetches daily task refresh information for the guild daily task document. The reply in oRes is
 * screened in order: null shows an ERR_FAILED tip, and ERR_INVALID_REQUEST is reported with the
 * type name of the handler class. ERR_SUCCESS goes to OnGetTaskRefreshInfo, and any other result
 * becomes a system tip. Only the reply, not the request, reaches the document.
 */
using System.IO;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GetDailyTaskRefreshInfo:Rpc
	{
		public TALNEVEX.GetDailyTaskRefreshInfoRes oRes = null;
		public TALNEVEX.GetDailyTaskRefreshInfoArg oArg = new TALNEVEX.GetDailyTaskRefreshInfoArg();
		public RpcC2M_GetDailyTaskRefreshInfo()
		{}
		public override uint GetRpcType()
		{
			return 42385u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDailyTaskRefreshInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDailyTaskRefreshInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDailyTaskRefreshInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetDailyTaskRefreshInfo 
	{
		public static void OnReply(TALNEVEX.GetDailyTaskRefreshInfoArg oArg, TALNEVEX.GetDailyTaskRefreshInfoRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}

            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // For example, this evaluates to
                // "XMainClient.Process_RpcC2M_GetDailyTaskRefreshInfo", which names the handler
                // that received the invalid request.
                string defInfo = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(defInfo);
                return;
            }

			if (oRes.result == TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XGuildDailyTaskDocument.Doc.OnGetTaskRefreshInfo(oRes);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result);
			}
		}
		/// <summary>
		/// A timeout shows nothing and leaves the document as it was.
		/// </summary>
		public static void OnTimeout(TALNEVEX.GetDailyTaskRefreshInfoArg oArg)
		{

		}
    }
}
