/*
 * Applies a friend-degree increase to the friends document using the role's daily and total
 * degree, then refreshes the team view.
 */
namespace XMainClient
{
    internal class Process_PtcM2C_FriendDegreeUpNtfNew
    {
        public static void Process(PtcM2C_FriendDegreeUpNtfNew roPtc)
        {
            XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).UpdateFriendInfo(roPtc.Data.roleid, roPtc.Data.daydegree, roPtc.Data.alldegree);
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).RefreshMyTeamView();
        }
    }
}
