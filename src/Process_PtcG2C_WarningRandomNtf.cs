/*
 * Hands the received random warning items to the named skill of the firing entity, which builds
 * warning positions from them. The notification is silently dropped when either the entity or that
 * skill is not found.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_WarningRandomNtf
	{
		public static void Process(PtcG2C_WarningRandomNtf roPtc)
		{
			XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.Firer);
			if (entity == null)
			{
				return;
			}
			XSkillCore skill = entity.SkillMgr.GetSkill(roPtc.Data.skill);
			if (skill != null)
			{
				skill.BuildRandomWarningPos(roPtc.Data.WarningItems);
			}
		}
	}
}
