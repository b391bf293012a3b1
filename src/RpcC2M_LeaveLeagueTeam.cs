/*
 * Sends a leave league team request, type 47239, and only reports failures in its reply. A null
 * reply gives a generic failure tip, an invalid request is reported by this handler's type name,
 * and other errors show their own tip.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

using System.Reflection;
using XMainClient.UI;

namespace XMainClient
{
	class RpcC2M_LeaveLeagueTeam : Rpc
	{
		public TALNEVEX.LeaveLeagueTeamArg oArg = new TALNEVEX.LeaveLeagueTeamArg();
		public TALNEVEX.LeaveLeagueTeamRes oRes;
		public override uint GetRpcType()
		{
			return 47239u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.LeaveLeagueTeamRes>(stream);
		}
		public override void Process()
		{
			base.Process();
 			Process_RpcC2M_LeaveLeagueTeam.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_LeaveLeagueTeam.OnTimeout(oArg);
		}
	}
	class Process_RpcC2M_LeaveLeagueTeam
	{
		public static void OnReply(TALNEVEX.LeaveLeagueTeamArg oArg, TALNEVEX.LeaveLeagueTeamRes oRes)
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
			// A successful leave does nothing here, so this reply leaves the client state as it
			// was.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result);
				return;
			}
		}
		/// <summary>
		/// Empty, so a lost reply goes unreported.
		/// </summary>
		public static void OnTimeout(TALNEVEX.LeaveLeagueTeamArg oArg)
		{
		}
	}
}
