/*
 * Routes the enhance-attribute reply to the shared enhance document, or shows a failure tip when
 * there is no reply object.
 */
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_GetEnhanceAttr
    {
        //error==0则res一定有对应具体响应，可直接使用
        public static void OnReply(TALNEVEX.GetEnhanceAttrArg oArg, TALNEVEX.GetEnhanceAttrRes oRes)
        {
            // oRes stays null unless DeSerialize assigned it, so only a generic ERR_FAILED tip is
            // possible here.
            if (null == oRes)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            XEnhanceDocument.Doc.OnReqEnhanceAttrBack(oArg, oRes);
        }

        //超时
        public static void OnTimeout(TALNEVEX.GetEnhanceAttrArg oArg)
        {
        }

    }
}
