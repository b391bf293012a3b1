/*
 * Handles the all-followers request. MesIsBack is set to true on both reply and timeout, so the
 * flag ends up set however the call finishes. Success passes the request and reply on to the
 * document; failure shows a tip and then calls the failure handler.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_FollowerReqAll
    {
        public static void OnReply(FollowerReqArg oArg, FollowerReqRes oRes)
        {
            XMonsterPetDocument.Doc.MesIsBack = true;

            if (oRes.ret == ErrorCode.ERR_SUCCESS)
            {
                XMonsterPetDocument.Doc.FollowerReqData(oArg, oRes);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ret, "fece00");

                XMonsterPetDocument.Doc.FollowerReqFailed(oArg, oRes);
            }
        }

        public static void OnTimeout(FollowerReqArg oArg)
        {
            XMonsterPetDocument.Doc.MesIsBack = true;
        }
    }

}
