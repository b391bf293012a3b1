/*
 * Tells XFriendsView to show an Invite share notice for the openID carried in the notification.
 */
using XMainClient.UI;
namespace XMainClient
{
    class Process_PtcM2C_TeamRequestPlatFreind2Client
    {
        public static void Process(PtcM2C_TeamRequestPlatFreind2Client roPtc)
        {
        XFriendsView.singleton.NoticeFriendShare(roPtc.Data.openID, XFriendsView.ShareType.Invite);
        }
    }
}
