/*
 * Requests the team-invite list; OnReply shows a failure tip on a missing reply, reports
 * ERR_INVALID_REQUEST through UiUtility.OnGetInvalidRequest with the handler class name, and
 * otherwise passes the reply to XTeamInviteDocument.OnGetInviteList.
 */
using System.IO;
using System.Reflection;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
	/// <summary>
	/// 获取组队邀请列表
	/// </summary>
	class RpcC2M_TeamInviteListReqNew : Rpc
	{
		public TeamInviteListRes oRes;
		public TeamInviteListArg oArg = new TeamInviteListArg();

		public RpcC2M_TeamInviteListReqNew()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 45295u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TeamInviteListArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TeamInviteListRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_TeamInviteListReqNew.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_TeamInviteListReqNew.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2M_TeamInviteListReqNew
	{
		public static void OnReply(TeamInviteListArg oArg, TeamInviteListRes oRes)
		{
			if (oRes == null)
			{
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			// Only ERR_INVALID_REQUEST is handled here; any other ret, success or not, still
			// reaches the document.
			if (oRes.ret == ErrorCode.ERR_INVALID_REQUEST)
			{
                // GetCurrentMethod is OnReply, so its ReflectedType is
                // Process_RpcC2M_TeamInviteListReqNew, and FullName gives
                // XMainClient.Process_RpcC2M_TeamInviteListReqNew.
                string name = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
				return;
			}
            // The document is looked up by uuID each time a reply arrives.
            XTeamInviteDocument doc = XDocuments.GetSpecificDocument<XTeamInviteDocument>(XTeamInviteDocument.uuID);
            doc.OnGetInviteList(oRes);
		}

		public static void OnTimeout(TeamInviteListArg oArg)
		{

		}
	}

}
