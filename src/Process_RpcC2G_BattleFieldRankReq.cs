/*
 * Reply handler for the battle-field rank request. SetRankData on the battle document receives
 * both the sent argument and the reply.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_BattleFieldRankReq
    {
        public static void OnReply(TALNEVEX.BattleFieldRankArg oArg, TALNEVEX.BattleFieldRankRes oRes)
        {
            XBattleFieldBattleDocument.Doc.SetRankData(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.BattleFieldRankArg oArg)
        {

        }
    }
}
