using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The friends screen; the members here read the friend list that XFriendsDocument keeps.
	/// </summary>
	internal class XFriendsView : DlgBase<XFriendsView, XFriendsBehaviour>
	{
		public override string fileName
		{
			get { return "GameSystem/FriendsDlg"; }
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
