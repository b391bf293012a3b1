/*
 * Handles the reply to an AYiXia request. A failed reply shows its error code as a system tip and
 * stops. A successful one updates the thanksgiving dialog, but only while that dialog is visible.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2G_AYiXiaRequest
    {
        public static void OnReply(AYiXiaRequestArg oArg, AYiXiaRequestRes oRes)
        {
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }
            if (DlgBase<ThanksgivingDlg, ThanksgivingBehaviour>.singleton.IsVisible())
            {
                // A request value of 1 refreshes the view, and any other value treats the reply as
                // a big reward; for example, request 2 leads to ShowBigReward.
                if (oArg.request != 1)
                {
                    DlgBase<ThanksgivingDlg, ThanksgivingBehaviour>.singleton.ShowBigReward(oRes);
                }
                else
                {
                    DlgBase<ThanksgivingDlg, ThanksgivingBehaviour>.singleton.RefreshView(oRes);
                }
            }
        }

        public static void OnTimeout(AYiXiaRequestArg oArg)
        {

        }
    }
}
