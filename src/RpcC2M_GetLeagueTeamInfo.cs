/*
 * Requests league team info, type 12488, and hands both the request argument and the reply to the
 * league document. A null reply shows a generic failure tip and an invalid request is reported
 * under this handler's type name. Other results, errors included, go to the document.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

using System.Reflection;
using XMainClient.UI;

namespace XMainClient
{
	class RpcC2M_GetLeagueTeamInfo : Rpc
	{
		public TALNEVEX.GetLeagueTeamInfoArg oArg = new TALNEVEX.GetLeagueTeamInfoArg();
		public TALNEVEX.GetLeagueTeamInfoRes oRes;
		public override uint GetRpcType()
		{
			return 12488u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetLeagueTeamInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
 			Process_RpcC2M_GetLeagueTeamInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetLeagueTeamInfo.OnTimeout(oArg);
		}
	}
	class Process_RpcC2M_GetLeagueTeamInfo
	{
		public static void OnReply(TALNEVEX.GetLeagueTeamInfoArg oArg, TALNEVEX.GetLeagueTeamInfoRes oRes)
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
			// Errors other than an invalid request are not filtered here, so OnGetLeagueTeamInfo
			// also receives failed results.
			XFreeTeamVersusLeagueDocument.Doc.OnGetLeagueTeamInfo(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.GetLeagueTeamInfoArg oArg)
		{
		}
	}
}
