/*
 * Tracks platform friend invites: the latest invite-or-reward reply, the list of platform friends,
 * and the ids of friends already sent an invitation.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XKakaoFriendsInviteDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XKakaoFriendsInviteDocument");

		public override uint ID
		{
			get
			{
				return XKakaoFriendsInviteDocument.uuID;
			}
		}

		public platfriendinviteorrewardRes RewardInfo { get; private set; }

		public List<string> InvitedFriends { get; } = new List<string>();

		public List<PlatFriendBaseInfo> FriendInfos { get; private set; } = new List<PlatFriendBaseInfo>();

		public void OnGetRewardInfo(platfriendinviteorrewardRes oRes)
		{
			this.RewardInfo = oRes;
		}

		public void OnSendMessageSuccess(string uuid, platfriendinviteorrewardRes oRes)
		{
			// Guards against duplicates, so a second message to the same friend still leaves one
			// entry.
			if (!this.InvitedFriends.Contains(uuid))
			{
				this.InvitedFriends.Add(uuid);
			}
		}

		public void OnGetKakaoFriendInfo(List<PlatFriendBaseInfo> listinfo)
		{
			// Copies the incoming list, so later changes to the caller's list do not reach
			// FriendInfos.
			this.FriendInfos = new List<PlatFriendBaseInfo>(listinfo);
		}
	}
}
