/*
 * Handles the compete-dragon reply. Any error code is shown and ends processing; otherwise the
 * operation sent in the request picks which compete document method gets the reply.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_GetCompeteDragonInfo
    {
        public static void OnReply(TALNEVEX.GetCompeteDragonInfoArg oArg, TALNEVEX.GetCompeteDragonInfoRes oRes)
        {
            if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
                return;
            }

            // Only CompeteDragon_GetInfo is matched here, so every other op value is handled as a
            // reward fetch.
            if (oArg.opArg == CompeteDragonOpArg.CompeteDragon_GetInfo)
            {
                XCompeteDocument.Doc.OnGetCompeteDragonInfo(oRes);
            }
            else
            {
                XCompeteDocument.Doc.OnFetchReward(oRes);
            }
        }

        public static void OnTimeout(TALNEVEX.GetCompeteDragonInfoArg oArg)
        {

        }
    }
}
