/*
 * Requests the hero battle weekly reward, type 63058, and handles the reply. An invalid request is
 * reported under the handler's type name and other errors show a system tip. On success, the next
 * week prize and the week prize from the reply go to the hero battle document.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

using System.Reflection;
using XMainClient.UI;


namespace XMainClient
{
	class RpcC2G_GetHeroBattleWeekReward : Rpc
	{
		public TALNEVEX.GetHeroBattleWeekRewardArg oArg = new TALNEVEX.GetHeroBattleWeekRewardArg();
		public TALNEVEX.GetHeroBattleWeekRewardRes oRes;
		public override uint GetRpcType()
		{
			return 63058u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetHeroBattleWeekRewardRes>(stream);
		}
		public override void Process()
		{
			// base.Process runs first, before the reply handler sees oRes.
			base.Process();
 			Process_RpcC2G_GetHeroBattleWeekReward.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetHeroBattleWeekReward.OnTimeout(oArg);
		}
	}
	class Process_RpcC2G_GetHeroBattleWeekReward
	{
		public static void OnReply(TALNEVEX.GetHeroBattleWeekRewardArg oArg, TALNEVEX.GetHeroBattleWeekRewardRes oRes)
		{
			// Invalid request is tested before the general error check; it is not ERR_SUCCESS
			// either, so otherwise it would only show a tip.
			if(oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string funName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(funName);
				return;
			}
			if(oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode);
				return;
			}
			XHeroBattleDocument doc = XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID);
			doc.OnGetRewardSuccess(oRes.getnextweekprize, oRes.weekprize);
		}
		public static void OnTimeout(TALNEVEX.GetHeroBattleWeekRewardArg oArg)
		{
		}
	}
}
