/*
 * Requests the daily task refresh record and delivers it to the guild daily task document. OnReply
 * rejects a null reply with an ERR_FAILED tip and passes ERR_INVALID_REQUEST to
 * OnGetInvalidRequest with the handler's type name. An ERR_SUCCESS reply goes to
 * OnGetRefreshRecordInfo, and any other result is shown as a system tip. The timeout handler does
 * nothing.
 */
using System.IO;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GetDailyTaskRefreshRecord:Rpc
	{
		/// <summary>
		/// Null until DeSerialize assigns the decoded reply, and OnReply tests for that before
		/// reading it.
		/// </summary>
		public TALNEVEX.GetDailyTaskRefreshRecordRes oRes = null;
		public TALNEVEX.GetDailyTaskRefreshRecordArg oArg = new TALNEVEX.GetDailyTaskRefreshRecordArg();
		public RpcC2M_GetDailyTaskRefreshRecord()
		{}
		public override uint GetRpcType()
		{
			return 7202u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDailyTaskRefreshRecordRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDailyTaskRefreshRecord.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDailyTaskRefreshRecord.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetDailyTaskRefreshRecord 
	{
		public static void OnReply(TALNEVEX.GetDailyTaskRefreshRecordArg oArg, TALNEVEX.GetDailyTaskRefreshRecordRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}

            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string defInfo = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(defInfo);
                return;
            }
			// This is reached only when the result is neither missing nor ERR_INVALID_REQUEST, so
			// the else branch covers the remaining failure codes.
			if (oRes.result == TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XGuildDailyTaskDocument.Doc.OnGetRefreshRecordInfo(oRes);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result);
			}
		}
		public static void OnTimeout(TALNEVEX.GetDailyTaskRefreshRecordArg oArg)
		{
		}
    }
}
