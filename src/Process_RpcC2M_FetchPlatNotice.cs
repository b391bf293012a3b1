/*
 * Handles the platform notice reply in two independent steps. An open notice is shown as an
 * announcement, and the data is passed to XAnnouncementDocument only when the result is
 * ERR_SUCCESS. A null reply shows ERR_FAILED and skips both steps.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_FetchPlatNotice
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(FetchPlatNoticeArg oArg, FetchPlatNoticeRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            // This check ignores result, so an open notice is shown even when the reply carries an
            // error code. A missing notice is skipped.
            if (oRes.notice != null && oRes.notice.isopen)
            {
                XAnnouncementView.singleton.ShowAnnouncement(oRes.notice.content);
            }
            // Announcement data is stored only on success. Other codes are dropped without a
            // message.
            if (oRes.result == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XAnnouncementDocument>(XAnnouncementDocument.uuID).GetNoticeData(oRes.data);
            }
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(FetchPlatNoticeArg oArg)
        {
        }
    }
}
