using System.Collections.Generic;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The friends screen; it also keeps the share notices of platform friends (who and why).
	/// </summary>
	internal class XFriendsView : DlgBase<XFriendsView, XFriendsBehaviour>
	{
		public enum ShareType
		{
			Invite
		}

		public class ShareNotice
		{
			public string OpenID;

			public ShareType Type;
		}

		public List<ShareNotice> ShareNotices { get; private set; } = new List<ShareNotice>();

		public override string fileName
		{
			get
			{
				return "GameSystem/FriendsDlg";
			}
		}

		// The notice is kept, and shown at once on an open screen.
		public void NoticeFriendShare(string openID, ShareType type)
		{
			this.ShareNotices.Add(new ShareNotice
			{
				OpenID = openID,
				Type = type
			});
			if (this.IsVisible())
			{
				base.uiBehaviour.m_ShareNotice.SetText(openID);
				base.uiBehaviour.m_ShareNotice.SetVisible(true);
			}
		}

		// The role id when that role is a friend, else null.
		public ulong? GetFriendDataById(ulong roleid)
		{
			XFriendsDocument doc = XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID);
			if (doc.FriendIDs.Contains(roleid))
			{
				return roleid;
			}
			return null;
		}
	}
}
