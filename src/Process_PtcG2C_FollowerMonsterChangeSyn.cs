/*
 * Replaces a role's client-side monster pet when the server reports a change, but only when data
 * is present, sync mode is on and the scene uses client no-skill pets; ids that are not roles are
 * skipped.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_FollowerMonsterChangeSyn
    {
        public static void Process(PtcG2C_FollowerMonsterChangeSyn roPtc)
        {
            if (roPtc.Data != null)
            {
                if (XSingleton<XGame>.singleton.SyncMode && XSingleton<XScene>.singleton.SceneMonsterPetType == SceneMonsterPetType.ClientModeNoSkill)
                {
                    XRole role = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.roleid) as XRole;
                    if (role != null)
                    {
                        // The old pet is cleared before a new one is built from the carried enemy
                        // id and star.
                        role.DestroyMonsterPet(true);
                        XSingleton<XEntityMgr>.singleton.TryCreateClientMonsterPet(role, roPtc.Data.carrymonster_enemyid, roPtc.Data.carrymonster_star);
                    }
                }
            }
        }
    }
}
