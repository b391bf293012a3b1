using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The preview of a skill that a spirit stage unlocks: its icon, name and text, and whether the
	/// stage is reached. A normal skill comes from the skill table, a power skill from the spirit
	/// skill list.
	/// </summary>
	internal class XDragonSpiritSkillPreViewHandler : DlgHandlerBase
	{
		private IXUISprite m_closeSpr;

		private IXUISprite m_iconSpr;

		private IXUILabel m_nameLab;

		private IXUILabel m_descLab;

		private GameObject m_lockGo;

		protected override string FileName
		{
			get
			{
				return "GameSystem/DragonSpirit/DragonSpiritSkillPreview";
			}
		}

		protected override void Init()
		{
			base.Init();
			this.m_closeSpr = (base.PanelObject.transform.Find("Bg").GetComponent("XUISprite") as IXUISprite);
			this.m_iconSpr = (base.PanelObject.transform.Find("Skill/Icon").GetComponent("XUISprite") as IXUISprite);
			this.m_nameLab = (base.PanelObject.transform.Find("Skill/Name").GetComponent("XUILabel") as IXUILabel);
			this.m_descLab = (base.PanelObject.transform.Find("Skill/Desc").GetComponent("XUILabel") as IXUILabel);
			this.m_lockGo = base.PanelObject.transform.Find("Skill/Lock").gameObject;
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.m_closeSpr.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClicked));
		}

		// skillType is the kind of DragonSoulSkillTypeEnum; unlocked is 1 once the stage is reached.
		public void Show(uint skillID, uint skillType, uint unlocked)
		{
			string icon = string.Empty;
			string atlas = string.Empty;
			string name = string.Empty;
			string desc = string.Empty;
			if (skillType == (uint)DragonSoulSkillTypeEnum.NormalSkill)
			{
				SkillList.RowData row = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(skillID, 1u);
				if (row != null)
				{
					icon = row.Icon;
					atlas = row.Atlas;
					name = row.ScriptName;
					desc = row.CurrentLevelDescription;
				}
			}
			else if (skillType == (uint)DragonSoulSkillTypeEnum.PowerSkill)
			{
				DragonSoulSkillList.RowData row = XDragonSpiritDocument.Doc.GetSoulSkillInfo(skillID);
				if (row != null)
				{
					icon = row.Icon;
					atlas = row.Atlas;
				}
			}
			base.SetVisible(true);
			this.m_iconSpr.SetSprite(icon, atlas);
			this.m_nameLab.SetText(name);
			this.m_descLab.SetText(desc);
			this.m_lockGo.SetActive(unlocked == 0u);
		}

		private void OnCloseClicked(IXUISprite spr)
		{
			base.SetVisible(false);
		}
	}
}
