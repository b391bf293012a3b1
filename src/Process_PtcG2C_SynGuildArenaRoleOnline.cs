/*
 * Handler called by PtcG2C_SynGuildArenaRoleOnline.Process for the guild arena role-online sync.
 */
namespace XMainClient
{
    internal class Process_PtcG2C_SynGuildArenaRoleOnline
    {
        public static void Process(PtcG2C_SynGuildArenaRoleOnline roPtc)
        {
        }
    }
}
