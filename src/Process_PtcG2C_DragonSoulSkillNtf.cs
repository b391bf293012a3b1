/*
 * Plays a dragon soul skill effect for the role named in a server notice, finding the skill row by
 * its hash. When that role is the local player, it also shows the row's localized text as a system
 * tip.
 */
using UnityEngine;
using ProtoBuf;
using System.Text;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_DragonSoulSkillNtf
    {
        public static void Process(PtcG2C_DragonSoulSkillNtf roPtc)
        {
            XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.roleid);
            // Missing or hidden entities, and entities outside the inner camera, are skipped, so
            // no effect is spawned for them.
            if (entity == null || !entity.IsVisible || !entity.IsInnerCamera)
                return;
            XRole role = entity as XRole;
            if (role != null)
            {
                DragonSoulSkillList.RowData skillRow = XDragonSpiritDocument.Doc.GetSoulSkillInfo(roPtc.Data.skillhash);
                // An unknown skill hash stops here, before any effect or tip.
                if (skillRow == null) return;
                role.PlayGotDragonSoulBuffEffect(skillRow.Effect);
                if (entity.IsPlayer)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString(skillRow.Words), "fece00");
                }
            }
        }
    }
}
