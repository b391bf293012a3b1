/*
 * Reply handler for the role-against request. The reply, whose type matches the data of the
 * role-against notification, goes to SetBattleInfo on the battle document.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_BattleFieldRoleAgainstReq
    {
        public static void OnReply(TALNEVEX.BattleFieldRoleAgainstArg oArg, TALNEVEX.BattleFieldRoleAgainst oRes)
        {
            XBattleFieldBattleDocument.Doc.SetBattleInfo(oRes);
        }

        public static void OnTimeout(TALNEVEX.BattleFieldRoleAgainstArg oArg)
        {

        }
    }
}
