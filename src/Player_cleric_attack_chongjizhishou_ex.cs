/*
 * Replays the skill's first soul result once for each valid entity in the firer's skill mob list,
 * using that mob's facing and position, and always returns false.
 */
using UnityEngine;
using System;
using XMainClient;
using XMainClient.UI;


namespace XMainClient
{
	class Player_cleric_attack_chongjizhishou_ex
	{
		public static bool CallBomber(XSkill skill)
		{
			XSkillComponent Skill = skill.Firer.Skill;
			if(null!=Skill.SkillMobs)
			{
				for(int im=0;im<Skill.SkillMobs.Count;++im)
				{
					if(XEntity.ValideEntity(Skill.SkillMobs[im]))
					{
						XSkill.SkillResult(skill.Token,skill.Firer,skill.MainCore,skill.MainCore.Soul.Result[0].Index,skill.MainCore.ID,skill.MainCore.Soul.Result[0].Token,Skill.SkillMobs[im].Rotate.GetMeaningfulFaceVector3(),Skill.SkillMobs[im].EngineObject.Position);
						// Cleared after each mob, so the hurt-target record starts empty for the
						// next mob's result.
						skill.MainCore.ClearHurtTarget();
					}
				}
			}
			return false;
		}
	}
}
