/*
 * Handles the reply to a resource war query. A missing reply, an invalid request or any
 * non-success error each stops the handling with a tip or a report. A successful reply is routed
 * by what the request asked for.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_QueryResWar
    {
        public static void OnReply(TALNEVEX.QueryResWarArg oArg, TALNEVEX.QueryResWarRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                string oMethod = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(oMethod);
                return;
            }

            if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                return;
            }

            // Only a request whose param was explicitly set to RESWAR_FLOWAWARD fills the reward
            // view, which receives just the reply. An unset param, whatever value it holds, or any
            // other value sends both argument and reply to the mine main document.
            if (oArg.paramSpecified && oArg.param == QueryResWarEnum.RESWAR_FLOWAWARD)
            {
                //处理资源结束收获信息
                DlgBase<GuildMineRewardView, GuildMineRewardBehaviour>.singleton.SetRewardInfo(oRes);
            }
            else
            {
                //处理总体信息
                XDocuments.GetSpecificDocument<XGuildMineMainDocument>(XGuildMineMainDocument.uuID).SetAllInfo(oArg, oRes);
            }
        }

        public static void OnTimeout(TALNEVEX.QueryResWarArg oArg)
        {
        }
    }
}
