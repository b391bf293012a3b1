/*
 * Reply handler for the battle-field award-count request. The whole reply goes, unchecked here, to
 * SetPointRewardRemainCount on the entrance document.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_BattleFieldAwardNumReq
    {
        public static void OnReply(TALNEVEX.BattleFieldAwardNumArg oArg, TALNEVEX.BattleFieldAwardNumRes oRes)
        {
            XBattleFieldEntranceDocument.Doc.SetPointRewardRemainCount(oRes);
        }

        public static void OnTimeout(TALNEVEX.BattleFieldAwardNumArg oArg)
        {

        }
    }
}
