using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The roles the player can invite, one list for each tab of the invite screen: recommended
	/// (0), friends (1) and guild members (2).
	/// </summary>
	internal class XTeamInviteDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTeamInviteDocument");

		public List<XTeamInviteListDataNew>[] InviteLists = new List<XTeamInviteListDataNew>[]
		{
			new List<XTeamInviteListDataNew>(),
			new List<XTeamInviteListDataNew>(),
			new List<XTeamInviteListDataNew>()
		};

		public RandomBossTeamInviteView RandBossInviteView;

		public override uint ID
		{
			get { return XTeamInviteDocument.uuID; }
		}

		// The reply of the last invite list query.
		public TeamInviteListRes InviteListRes { get; private set; }

		// Each tab's list is rebuilt from the reply's rows; a role is marked a friend or a guild mate
		// when the reply's friend or guild list holds it (no list of the reply names partners).
		// An error shows its tip and keeps the lists.
		public void OnGetInviteList(TeamInviteListRes oRes)
		{
			if (oRes.ret != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ret, "fece00");
				return;
			}
			this.InviteListRes = oRes;
			List<TeamInvRoleInfoNew>[] rows = new List<TeamInvRoleInfoNew>[] { oRes.recommend, oRes.friend, oRes.guild };
			for (int tab = 0; tab < rows.Length; tab++)
			{
				this.InviteLists[tab].Clear();
				foreach (TeamInvRoleInfoNew row in rows[tab])
				{
					XTeamInviteListDataNew data = new XTeamInviteListDataNew();
					data.SetData(row, oRes.friend.Exists(r => r.roleid == row.roleid), oRes.guild.Exists(r => r.roleid == row.roleid), false);
					this.InviteLists[tab].Add(data);
				}
			}
			if (this.RandBossInviteView != null && this.RandBossInviteView.IsVisible())
			{
				this.RandBossInviteView.LocalServerRefresh();
			}
		}

		// The mirror help type of the player's team, as the last team reply gave it.
		public XTeamInviteListDataNew.RoleMirrorHelpType MyMirrorType { get; set; }

		// The invitations received, newest last.
		public List<TeamInvite> InvitesComing { get; private set; } = new List<TeamInvite>();

		public void OnInviteComing(TeamInvite invite)
		{
			this.InvitesComing.Add(invite);
		}

		// The invites still open after the inbox's ignore-all or refuse-all; the inbox follows them.
		public void OnInvHistoryReq(InvHistoryArg oArg, InvHistoryRes oRes)
		{
			if (oRes.ret != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ret, "fece00");
				return;
			}
			XDocuments.GetSpecificDocument<XEventHintDocument>(XEventHintDocument.uuID).OnInvHistory(oRes);
		}
	}
}
