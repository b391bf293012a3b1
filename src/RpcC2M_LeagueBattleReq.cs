/*
 * Sends a league battle request, type 8012, and reports only failures in the reply. A null reply
 * shows a generic failure tip, an invalid request is reported by this handler's type name, and any
 * other error shows its own tip.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

using System.Reflection;
using XMainClient.UI;

namespace XMainClient
{
	class RpcC2M_LeagueBattleReq : Rpc
	{
		public TALNEVEX.LeagueBattleReqArg oArg = new TALNEVEX.LeagueBattleReqArg();
		public TALNEVEX.LeagueBattleReqRes oRes;
		public override uint GetRpcType()
		{
			return 8012u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.LeagueBattleReqRes>(stream);
		}
		public override void Process()
		{
			base.Process();
 			Process_RpcC2M_LeagueBattleReq.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_LeagueBattleReq.OnTimeout(oArg);
		}
	}
	class Process_RpcC2M_LeagueBattleReq
	{
		public static void OnReply(TALNEVEX.LeagueBattleReqArg oArg, TALNEVEX.LeagueBattleReqRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED);
				return;
			}
			if(oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string funName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(funName);
				return;
			}
			// A successful reply falls through with no action, so in this handler it changes no
			// client state.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result);
				return;
			}
		}
		/// <summary>
		/// Timeouts are ignored, so no tip is shown when no reply arrives.
		/// </summary>
		public static void OnTimeout(TALNEVEX.LeagueBattleReqArg oArg)
		{
		}
	}
}
