using TALNEVEX;
using UILib;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTeamDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTeamDocument");

		public override uint ID
		{
			get
			{
				return XTeamDocument.uuID;
			}
		}

		// The team as the server last sent it whole; null while the player has no team.
		public TeamFullDataNtf TeamFullData;

		public TeamChanged LastTeamChange;

		public RoleStateMatch MatchState;

		public LeaveTeamType LeaveReason;

		public uint TarjaTime;

		public FetchTeamListRes TeamList;

		public bool bInTeam
		{
			get
			{
				return this.TeamFullData != null;
			}
		}

		public void OnTeamFullDataNotify(TeamFullDataNtf data)
		{
			this.TeamFullData = data;
		}

		public void OnTeamInfoChanged(TeamChanged data)
		{
			this.LastTeamChange = data;
		}

		public void OnRoleMatchStateNotify(RoleStateMatch data)
		{
			this.MatchState = data;
		}

		public void OnLeaveTeam(LeaveTeamType reason)
		{
			this.LeaveReason = reason;
			this.TeamFullData = null;
			this.LastTeamChange = null;
		}

		public void SetTarja(uint time)
		{
			this.TarjaTime = time;
		}

		public void OnGetTeamList(FetchTeamListRes oRes)
		{
			if (oRes.errcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errcode, "fece00");
				return;
			}
			this.TeamList = oRes;
		}

		public void ProcessTeamOPErrorCode(ErrorCode reason, ulong proUserID)
		{
			XSingleton<UiUtility>.singleton.ShowSystemTip(reason, "fece00");
		}

		// A single battle is entered alone: a player in a team is told to leave it first, and the
		// entry stops there (true).
		public static bool GoSingleBattleBeforeNeed(ButtonClickEventHandler handler, IXUIButton btn)
		{
			XTeamDocument doc = XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID);
			if (!doc.bInTeam)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TEAM_LEAVE_BEFORE_SINGLE_BATTLE"), "fece00");
			return true;
		}

		// The team view that shows the friend degrees of the team is not in this build; that is
		// told in the log.
		public void RefreshMyTeamView()
		{
			XSingleton<XDebug>.singleton.AddLog("This build has no team view to refresh.");
		}

		public void ReqTeamOp(TeamOperate op, ulong param, TeamExtraInfo extraInfo, TeamMemberType memberType, string password)
		{
			RpcC2M_TeamRequestC2M rpc = new RpcC2M_TeamRequestC2M();
			rpc.oArg.request = op;
			rpc.oArg.param = param;
			rpc.oArg.extrainfo = extraInfo;
			rpc.oArg.membertype = memberType;
			rpc.oArg.password = password;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public TeamOPArg LastTeamOpArg;

		public TeamOPRes LastTeamOpRes;

		// A failed operation shows its error; a done one is kept with what was asked.
		public void OnGetTeamOp(TeamOPArg oArg, TeamOPRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				this.ProcessTeamOPErrorCode(oRes.result, 0UL);
				return;
			}
			this.LastTeamOpArg = oArg;
			this.LastTeamOpRes = oRes;
		}


		public XTeam MyTeam = new XTeam();

		// Asks the server to match a team for the expedition.
		public void SetAndMatch(int expID)
		{
			this.ReqTeamOp(TeamOperate.TEAM_START_MATCH, (ulong)expID, null, default(TeamMemberType), null);
		}
	}
}
