/*
 * Turns a buff's table of string skill pairs into state-skill switches on an entity. TryCreate
 * attaches the effect only when the row has pairs. OnAdd and OnRemove then run DoAdd and DoRemove
 * on the buff's own list, and TrySkillsActive runs the same two for a UI buff record.
 */
namespace XMainClient
{
    using UnityEngine;
    using XUtliPoolLib;
    using TALNEVEX;
    using EntityAttributesUpdate = TALNEVEX.EntityAttributesUpdate;


	internal class XBuffSkillsActive : BuffEffect
    {
		private XBuff m_Buff;
		private XEntity m_Entity;

		public static bool TryCreate(BuffTable.RowData rowData, XBuff buff)
        {
			// A row with no pairs gets no effect, so the buff has nothing to undo on removal.
			if (rowData.ActiveSkills.count == 0)
				return false;
			
			buff.AddEffect(new XBuffSkillsActive(buff));
			return true;
		}


		public XBuffSkillsActive(XBuff _Buff)
		{
			m_Buff = _Buff;
		}


		public override void OnAdd(XEntity entity, CombatEffectHelper pEffectHelper)
		{
			m_Entity = entity;

			XBuffSkillsActive.DoAdd(entity, ref m_Buff.BuffInfo.ActiveSkills);
		}


		public override void OnRemove(XEntity entity, bool IsReplaced)
		{
			XBuffSkillsActive.DoRemove(entity, ref m_Buff.BuffInfo.ActiveSkills);
		}


		public static void DoAdd(XEntity entity, ref SeqListRef<string> list)
		{
			if (entity == null || entity.Skill == null || list.count == 0)
				return;
			
			// Each row holds two names: column 0 is hashed as the wife skill and column 1 as the
			// husband skill, and both IDs go to ActiveStateSkill.
			for (int i = 0; i < list.count; ++i)
			{
				uint wifeSkillId = XSingleton<XCommon>.singleton.XHash(list[i, 0]);
				uint husbandSkillId = XSingleton<XCommon>.singleton.XHash(list[i, 1]);
				entity.Skill.ActiveStateSkill(wifeSkillId, husbandSkillId);
			}
		}

		public static void DoRemove(XEntity entity, ref SeqListRef<string> list)
		{
			if (entity == null || entity.Skill == null || list.count == 0)
				return;
			
			// Only column 1 is hashed here, so each pair is switched off by its husband ID alone,
			// the same second argument DoAdd passed.
			for (int i = 0; i < list.count; ++i)
			{
				uint husbandSkillId = XSingleton<XCommon>.singleton.XHash(list[i, 1]);
				entity.Skill.DeActiveStateSkill(husbandSkillId);
			}
		}

		public static void TrySkillsActive(XEntity entity, UIBuffInfo uibuffInfo, bool open)
		{
			if (uibuffInfo == null || uibuffInfo.buffInfo == null)
				return;
			if (uibuffInfo.buffInfo.ActiveSkills.count == 0)
				return;
			
			if (open)
				XBuffSkillsActive.DoAdd(entity, ref uibuffInfo.buffInfo.ActiveSkills);
			else
				XBuffSkillsActive.DoRemove(entity, ref uibuffInfo.buffInfo.ActiveSkills);
		}
    }
}
