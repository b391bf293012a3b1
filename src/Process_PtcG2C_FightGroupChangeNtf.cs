/*
 * Applies a fight-group change from the server to the entity whose uid the message carries; if no
 * entity with that uid exists, the message is ignored.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    // PtcG2C_FightGroupChangeNtf
    internal class Process_PtcG2C_FightGroupChangeNtf
    {
        public static void Process(PtcG2C_FightGroupChangeNtf roPtc)
        {
            XEntity e = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.uid);
            if (e != null)
            {
                e.Attributes.OnFightGroupChange(roPtc.Data.fightgroup);
            }
        }
    }
}
