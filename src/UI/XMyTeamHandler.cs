using UILib;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The page of the player's own team: how many friends the player has to invite.
	/// </summary>
	internal class XMyTeamHandler : DlgHandlerBase
	{
		public void RefreshPage()
		{
			XFriendsDocument friends = XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID);
			IXUILabel label = this.transform.Find("FriendCount").GetComponent("XUILabel") as IXUILabel;
			label.SetText(friends.FriendIDs.Count.ToString());
		}
	}
}
