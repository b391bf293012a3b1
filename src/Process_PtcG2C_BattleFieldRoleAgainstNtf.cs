/*
 * PtcG2C_BattleFieldRoleAgainstNtf.Process calls this entry point with each decoded role-against
 * packet.
 */
using XMainClient;
using TALNEVEX;
namespace XMainClient
{
    class Process_PtcG2C_BattleFieldRoleAgainstNtf
    {
        public static void Process(PtcG2C_BattleFieldRoleAgainstNtf roPtc)
        {

     
        }

       
    }
}
