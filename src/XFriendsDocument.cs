/*
 * Keeps the player's friend data: the friend, applied and block ID lists, each role's daily and
 * total degree, and records of gift operations, platform gifts, the platform rank and random
 * candidates. Reply handlers show a system tip for a failure code and change nothing; on success
 * they update the lists and skip IDs already present. Accepting applications also removes the
 * matching friend invites from XEventHintDocument, and blocking a role refreshes an open character
 * menu.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFriendsDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFriendsDocument");

		public override uint ID
		{
			get
			{
				return XFriendsDocument.uuID;
			}
		}

		/// <summary>
		/// These are plain lists: membership checks are linear, and duplicates are kept out only by
		/// the Contains checks in the handlers.
		/// </summary>
		public List<ulong> FriendIDs = new List<ulong>();

		// Roles that a friend application went out to.
		public List<ulong> AppliedRoleIDs = new List<ulong>();

		public List<ulong> BlockIDs = new List<ulong>();

		/// <summary>
		/// Both maps are keyed by role ID. UpdateFriendInfo writes them together, and
		/// RemoveFriendRes clears them together.
		/// </summary>
		public Dictionary<ulong, uint> DayDegree = new Dictionary<ulong, uint>();

		public Dictionary<ulong, uint> AllDegree = new Dictionary<ulong, uint>();

		public FriendOpNotify LastFriendOp;

		/// <summary>
		/// Successful gift operations are appended, and nothing in this class removes them.
		/// </summary>
		public List<FriendGiftOpArg> GiftOps = new List<FriendGiftOpArg>();

		public List<SendGift2PlatFriendArg> PlatFriendGifts = new List<SendGift2PlatFriendArg>();

		public ReqPlatFriendRankListRes PlatFriendsRank;

		public List<ulong> RandomFriendIDs = new List<ulong>();

		public List<string> RandomFriendNames = new List<string>();

		public void UpdateFriendInfo(ulong roleid, uint daydegree, uint alldegree)
		{
			// Assigning through the indexer adds a new role or overwrites the values of an
			// existing one.
			this.DayDegree[roleid] = daydegree;
			this.AllDegree[roleid] = alldegree;
		}

		public void OnApply(DoAddFriendArg oArg, DoAddFriendRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			// An ignored application leaves the friend list as it was.
			if (oArg.op == FriendOpType.Friend_AgreeApply)
			{
				// Each role in the request is added once. The roles come from the request, not
				// from the reply.
				for (int i = 0; i < oArg.roleid.Count; i++)
				{
					if (!this.FriendIDs.Contains(oArg.roleid[i]))
					{
						this.FriendIDs.Add(oArg.roleid[i]);
					}
				}
			}
			// The answered applications leave the invite inbox, as the team invite reply's do.
			XDocuments.GetSpecificDocument<XEventHintDocument>(XEventHintDocument.uuID).RemoveInvites(info => info.type == InviteType.Friendinvite && oArg.roleid.Contains(info.invitorid));
		}

		public void AddFriendRes(ErrorCode errorcode, ulong friendroleid)
		{
			if (errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(errorcode, "fece00");
				return;
			}
			// The role is added to the applied list only once; a failed application records
			// nothing.
			if (!this.AppliedRoleIDs.Contains(friendroleid))
			{
				this.AppliedRoleIDs.Add(friendroleid);
			}
		}

		public void RemoveFriendRes(ErrorCode errorcode, ulong friendroleid)
		{
			if (errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(errorcode, "fece00");
				return;
			}
			// A friend's degree entries go with the friend. Removing a missing ID or key does
			// nothing.
			this.FriendIDs.Remove(friendroleid);
			this.DayDegree.Remove(friendroleid);
			this.AllDegree.Remove(friendroleid);
		}

		// An open character menu follows the block list, as after an unblock.
		public void AddBlockFriendRes(ulong black)
		{
			// A block carries no error code, so it is always recorded, once.
			if (!this.BlockIDs.Contains(black))
			{
				this.BlockIDs.Add(black);
			}
			if (DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton.IsVisible())
			{
				DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton.SetBlock();
				DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton.RefreshBtns();
			}
		}

		// The handler has shown the reply's tip already, whatever its code.
		public void RemoveBlockFriendRes(ErrorCode errorcode, ulong otherroleid)
		{
			if (errorcode == ErrorCode.ERR_SUCCESS)
			{
				this.BlockIDs.Remove(otherroleid);
			}
		}

		public void OnFriendOpNotify(PtcM2C_FriendOpNtfNew roPtc)
		{
			this.LastFriendOp = roPtc.Data;
		}

		public void OnFriendGiftOp(FriendGiftOpArg oArg, FriendGiftOpRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			// The request, not the reply, is stored as the record of the operation.
			this.GiftOps.Add(oArg);
		}

		public void OnSendGift2PlatFriend(SendGift2PlatFriendArg oArg, SendGift2PlatFriendRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}
			this.PlatFriendGifts.Add(oArg);
		}

		public void OnReqPlatFriendsRank(ReqPlatFriendRankListArg oArg, ReqPlatFriendRankListRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}
			this.PlatFriendsRank = oRes;
		}

		public void RandomFriendRes(RandomFriendWaitListRes oRes)
		{
			// Both lists are copied from the reply and replaced whole. IDs and names line up by
			// index only as far as the reply keeps them aligned.
			this.RandomFriendIDs = new List<ulong>(oRes.roleid);
			this.RandomFriendNames = new List<string>(oRes.name);
		}
	}
}
