/*
 * Reports a successful gift to PresentDlg, passing on the openid and name carried by the
 * notification.
 */
using XMainClient.UI;
namespace XMainClient
{
    class Process_PtcM2C_GiftIBSucessNtf
    {
        public static void Process(PtcM2C_GiftIBSucessNtf roPtc)
        {
        PresentDlg.singleton.OnResPresent(roPtc.Data.openid, roPtc.Data.name);
        }
    }
}
