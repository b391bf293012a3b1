/*
 * Passes the whole friend-operation notification, not just its Data, to
 * XFriendsDocument.OnFriendOpNotify.
 */
namespace XMainClient
{
    internal class Process_PtcM2C_FriendOpNtfNew
    {
        public static void Process(PtcM2C_FriendOpNtfNew roPtc)
        {
            XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).OnFriendOpNotify(roPtc);
        }
    }
}
