/*
 * Routes a follower-monster talk list to the right pet. A role id of zero means the local player,
 * and any other id is looked up as an entity. The list is handed on only when that role exists and
 * has a pet, so a missing player, a non-role entity or a pet-less role drops it.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_FollowerMonsterTalkNtf
    {
        public static void Process(PtcG2C_FollowerMonsterTalkNtf roPtc)
        {
            ulong roleID = roPtc.Data.roleid;
            if (roleID == 0)
            {
                XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
                if (player != null && player.MonsterPet != null)
                {
                    player.MonsterPet.RecvMonsterPetTalkList(roPtc.Data.talk);
                }
            }
            else
            {
                XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(roleID);
                if (entity != null && entity is XRole)
                {
                    XRole role = entity as XRole;
                    if (role.MonsterPet != null)
                    {
                        role.MonsterPet.RecvMonsterPetTalkList(roPtc.Data.talk);
                    }
                }
            }
        }
    }
}
