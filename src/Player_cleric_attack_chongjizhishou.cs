/*
 * For each valid mob held by the firer's skill component, fires the main core's skill result from
 * that mob's facing and position; always returns false.
 */
using System;

namespace XMainClient
{
	class Player_cleric_attack_chongjizhishou
	{
		static public bool CallBomber(XSkill skill)
		{
            XSkillComponent comp = skill.Firer.Skill;
            if (comp.SkillMobs != null)
            {
                for (int i = 0; i < comp.SkillMobs.Count; i++)
                {
                    if (XEntity.ValideEntity(comp.SkillMobs[i]))
                    {
                        // Reads Result[0], so the main core's soul must hold at least one result
                        // entry.
                        XSkill.SkillResult(skill.Token, skill.Firer, skill.MainCore, skill.MainCore.Soul.Result[0].Index,
                          skill.MainCore.ID, skill.MainCore.Soul.Result[0].Token, comp.SkillMobs[i].Rotate.GetMeaningfulFaceVector3(),
                          comp.SkillMobs[i].EngineObject.Position);
                        // Clears the core's hurt-target list after each mob, so the next mob's
                        // result starts from an empty list.
                        skill.MainCore.ClearHurtTarget();
                    }
                }
            }

			return false;
		}
	}
}
