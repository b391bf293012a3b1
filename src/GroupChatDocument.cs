/*
 * Holds the client's group chat state: created groups, members, search results, issue info and
 * count, the leader's review list, and the groups applied to and roles recruited. Notifications
 * and the create, quit and dismiss replies change their field directly. The search, issue, review,
 * apply and recruit replies go through ShowFailure first, which treats a null reply as ERR_FAILED
 * and shows a tip, so a failed reply leaves the old state untouched. The hash sets ignore
 * duplicates, so a repeated apply or recruit leaves just one entry.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class GroupChatDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("GroupChatDocument");

		public override uint ID
		{
			get { return GroupChatDocument.uuID; }
		}

		// Set when someone applies to a group of the player's; the apply notice carries nothing else.
		public bool bShowMotion = false;

		// The ids of the groups the player created here.
		public HashSet<ulong> Groups { get; private set; } = new HashSet<ulong>();

		public List<GroupChatPlayerInfo> GroupPlayerList { get; private set; } = new List<GroupChatPlayerInfo>();

		public GroupChatFindRoleInfoListS2C FindRoleInfo { get; private set; }

		public GroupChatFindTeamInfoListS2C FindTeamInfo { get; private set; }

		public List<GroupChatPlayerInfo> ReviewList { get; private set; } = new List<GroupChatPlayerInfo>();

		public GroupChatLeaderIssueInfoS2C LeaderIssueInfo { get; private set; }

		public GroupChatPlayerIssueInfoS2C PlayerIssueInfo { get; private set; }

		public uint IssueCount { get; private set; }

		public HashSet<ulong> AppliedGroupIDs { get; private set; } = new HashSet<ulong>();

		public HashSet<ulong> RecruitedRoleIDs { get; private set; } = new HashSet<ulong>();

		public void ResCreateGroupChat(GroupChatCreateC2S oArg, GroupChatCreateS2C oRes)
		{
			// Only the new group id from the reply is kept; oArg is not read and no error code is
			// checked.
			this.Groups.Add(oRes.groupchatID);
		}

		public void ResQuitGroup(ulong groupchatID)
		{
			this.Groups.Remove(groupchatID);
		}

		/// <summary>
		/// Dismissing removes the id the same way quitting does. Removing an id that is not in the
		/// set does nothing.
		/// </summary>
		public void ResDismissGroup(ulong groupchatID, ulong roleid)
		{
			this.Groups.Remove(groupchatID);
		}

		public void ResGroupInfo(List<GroupChatPlayerInfo> playerlist)
		{
			// The given list object itself is kept, so later changes made to it by the caller show
			// up here too.
			this.GroupPlayerList = playerlist;
		}

		public void ResChangePlayer(GroupChatManagerPtc data)
		{
			this.GroupPlayerList = data.playerlist;
		}

		public void SysnGroupChatIssueCount(GroupChatIssueCountNtf data)
		{
			// The count is taken as sent and replaces the earlier value.
			this.IssueCount = data.count;
		}

		public void ReceiveGroupChatFindRoleInfoList(GroupChatFindRoleInfoListS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			this.FindRoleInfo = oRes;
		}

		public void ReceiveGroupChatFindTeamInfoList(GroupChatFindTeamInfoListS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			this.FindTeamInfo = oRes;
		}

		public void ReceiveGroupChatLeaderInfo(GroupChatLeaderIssueInfoS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			this.LeaderIssueInfo = oRes;
		}

		public void ReceiveGroupChatPlayerInfo(GroupChatPlayerIssueInfoS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			this.PlayerIssueInfo = oRes;
		}

		public void ReceiveGroupChatLeaderReviewList(GroupChatLeaderReviewListS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			// The whole review list is replaced by the reply's applylist.
			this.ReviewList = oRes.applylist;
		}

		public void ReceiveGroupChatLeaderReview(GroupChatLeaderReviewC2S oArg, GroupChatLeaderReviewS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			// After any successful review, every entry with the reviewed roleid is removed from
			// ReviewList.
			this.ReviewList.RemoveAll(player => player.roleid == oArg.roleid);
		}

		public void ReceiveGroupChatPlayerApply(GroupChatPlayerApplyC2S oArg, GroupChatPlayerApplyS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			// The group id comes from the request, because the reply is read only for its code.
			this.AppliedGroupIDs.Add(oArg.groupchatID);
		}

		public void RecevieZMLeaderAddRole(GroupChatLeaderAddRoleC2S oArg, GroupChatLeaderAddRoleS2C oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			// As with applies, the role id comes from the request and is recorded only on success.
			this.RecruitedRoleIDs.Add(oArg.roleid);
		}

		// A missing reply or a nonzero code shows its tip, as the group chat handlers do.
		private bool ShowFailure(ErrorCode errorcode)
		{
			if (errorcode == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowSystemTip(errorcode, "fece00");
			return true;
		}
	}
}
