/*
 * Requests league battle info, type 29101, and passes the reply to the league document. A missing
 * reply shows a generic failure tip and an invalid request is reported; every other result, errors
 * included, reaches OnGetLeagueBattleInfo.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

using System.Reflection;
using XMainClient.UI;

namespace XMainClient
{
	class RpcC2M_GetLeagueBattleInfo : Rpc
	{
		public TALNEVEX.GetLeagueBattleInfoArg oArg = new TALNEVEX.GetLeagueBattleInfoArg();
		public TALNEVEX.GetLeagueBattleInfoRes oRes;
		public override uint GetRpcType()
		{
			return 29101u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetLeagueBattleInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
 			Process_RpcC2M_GetLeagueBattleInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetLeagueBattleInfo.OnTimeout(oArg);
		}
	}
	class Process_RpcC2M_GetLeagueBattleInfo
	{
		public static void OnReply(TALNEVEX.GetLeagueBattleInfoArg oArg, TALNEVEX.GetLeagueBattleInfoRes oRes)
		{
			// A null reply is caught here, before its result field is read.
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
			// Unlike the weekly reward handler, this does not filter errors other than an invalid
			// request, so the document also sees failed results.
			XFreeTeamVersusLeagueDocument.Doc.OnGetLeagueBattleInfo(oRes);
		}
		public static void OnTimeout(TALNEVEX.GetLeagueBattleInfoArg oArg)
		{
		}
	}
}
