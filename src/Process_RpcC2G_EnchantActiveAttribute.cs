/*
 * Checks an EnchantActiveAttribute reply in order: a missing reply shows the generic failure code,
 * an invalid request is reported by handler name, success goes to XEnchantDocument with both
 * request and reply, and any other code becomes a system tip.
 */
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUpdater;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_EnchantActiveAttribute
    {
        public static void OnReply(EnchantActiveAttributeArg oArg, EnchantActiveAttributeRes oRes)
        {
            // oRes stays null when no reply body was deserialized, so it is tested before any
            // field is read.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFuncName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
                return;
            }
            if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XEnchantDocument>(XEnchantDocument.uuID).OnGetEnchantActiveAttr(oArg, oRes);
                return;
            }
            XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
        }
        public static void OnTimeout(EnchantActiveAttributeArg oArg)
        {
        }
    }
}
