/*
 * Handles the week-login info reply: a successful reply's weeklogin data is stored in
 * XOperatingActivityDocument.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_GetSpWeekLoginInfo
    {
        public static void OnReply( GetSpWeekLoginInfoArg oArg, GetSpWeekLoginInfoRes oRes )
        {
            // Any other error code is dropped without a message or a change to the document.
            if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).SetWeekLoginData(oRes.weeklogin);
            }
        }

        public static void OnTimeout( GetSpWeekLoginInfoArg oArg )
        {
        }
    }
}
