/*
 * Shows a tooltip for the skill of the monster pet group currently selected in
 * XMonsterPetDocument. Init caches the labels in the top, middle, next and condition frames and
 * closes the tooltip when the black backdrop is clicked. Each OnShow calls RefreshMainFrame, which
 * reads the group's star count, looks up the skill config at that level, and fills the icon, name,
 * description, activation condition, next level effect and use requirement. Nothing is updated
 * when base info is absent.
 */
using UnityEngine;
using XMainClient.UI.UICommon;
using XMainClient.UI;
using XUtliPoolLib;
using UILib;
using TALNEVEX;

namespace XMainClient
{
	internal class MonsterSkillTipDlg : DlgHandlerBase
	{
		private XMonsterPetDocument _doc;

		private IXUILabel m_nameLabel;

		private IXUILabel m_activeConditionLabel;

		private IXUILabel m_nextLevelLabel;

		private IXUILabel m_useSkillConditionLabel;

		private IXUILabel m_skillDescribeLabel;

		private IXUISprite m_skill;

		private IXUISprite m_skillIcon;

		private IXUILabel m_skillLevel;

		private IXUISprite m_close;

		protected override string FileName
		{
			get
			{
				return "ItemNew/MonsterSkillTipDlg";
			}
		}

		protected override void Init()
		{
			base.Init();
			this._doc = XDocuments.GetSpecificDocument<XMonsterPetDocument>(XMonsterPetDocument.uuID);
			Transform transform = this.PanelObject.transform.Find("Bg/Bg/ToolTipCaptian/TopFrame");
			this.m_activeConditionLabel = (transform.Find("Condition").GetComponent("XUILabel") as IXUILabel);
			this.m_nameLabel = (transform.Find("Name").GetComponent("XUILabel") as IXUILabel);
			this.m_skill = (transform.Find("SkillTpl").GetComponent("XUISprite") as IXUISprite);
			this.m_skillIcon = (transform.Find("SkillTpl/Icon").GetComponent("XUISprite") as IXUISprite);
			this.m_skillLevel = (transform.Find("SkillTpl/Level").GetComponent("XUILabel") as IXUILabel);
			transform = this.PanelObject.transform.Find("Bg/Bg/ToolTipCaptian/MiddleFrame");
			this.m_skillDescribeLabel = (transform.Find("Desc").GetComponent("XUILabel") as IXUILabel);
			this.m_close = (this.PanelObject.transform.Find("Black").GetComponent("XUISprite") as IXUISprite);
			this.m_close.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClicked));
			transform = this.PanelObject.transform.Find("Bg/Bg/ToolTipCaptian/NextFrame");
			this.m_nextLevelLabel = (transform.Find("Desc").GetComponent("XUILabel") as IXUILabel);
			transform = this.PanelObject.transform.Find("Bg/Bg/ToolTipCaptian/UseCondition");
			this.m_useSkillConditionLabel = (transform.Find("Desc").GetComponent("XUILabel") as IXUILabel);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.RefreshMainFrame();
		}

		public void OnCloseClicked(IXUISprite sp)
		{
			base.SetVisible(false);
		}

		public void RefreshMainFrame()
		{
			bool flag = XMonsterPetDocument.Doc.BaseInfo != null;
			if (flag)
			{
				uint groupStar = XMonsterPetDocument.Doc.GetGroupStar(XMonsterPetDocument.Doc.CurrentSelectGroupID);
				string skill = XMonsterPetDocument.Doc.GetGroup(XMonsterPetDocument.Doc.CurrentSelectGroupID).skill;
				uint skillID = XSingleton<XSkillEffectMgr>.singleton.GetSkillID(skill, 0U);
				// groupStar is passed unchanged here, so a group with no stars looks up level 0.
				// If no config comes back, the skill icon is hidden and the labels keep their
				// previous text.
				SkillList.RowData skillConfig = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(skillID, groupStar);
				this.m_skill.gameObject.SetActive(skillConfig != null);
				bool flag2 = skillConfig != null;
				if (flag2)
				{
					this.m_skillIcon.SetSprite(skillConfig.Icon, skillConfig.Atlas, false, false);
					this.m_nameLabel.SetText(skillConfig.ScriptName);
					this.m_skillDescribeLabel.SetText(skillConfig.CurrentLevelDescription);
					this.m_activeConditionLabel.SetText(XStringDefineProxy.GetFormatStringSafe("MonsterPetSkillCondition", new object[]
					{
						(groupStar == 0U) ? 1U : groupStar
					}));
					uint groupMaxStarLevel = XMonsterPetDocument.Doc.GetGroupMaxStarLevel(XMonsterPetDocument.Doc.CurrentSelectGroupID);
					string text = "";
					// Below the max star level, the next effect is a percentage. With TipsRatio
					// values 0.1 and 0.05 at 2 stars, (0.1 + 0.05 × 2) × 100 = 20.
					if (groupMaxStarLevel != groupStar)
					{
						text = string.Format(skillConfig.NextLevelDescription, (skillConfig.TipsRatio[0, 0] + skillConfig.TipsRatio[0, 1] * groupStar) * 100f);
					}
					else
					{
						text = XStringDefineProxy.GetString("SpriteSkill_MaxEffect");
					}
					FollowerCombo.RowData group = XMonsterPetDocument.Doc.GetGroup(XMonsterPetDocument.Doc.CurrentSelectGroupID);
					this.m_nextLevelLabel.SetText(text);
					// Zero stars are shown as Lv.1 and treated as level 1 for the requirement
					// lookup.
					groupStar = ((groupStar == 0U) ? 1U : groupStar);
					this.m_skillLevel.SetText("Lv." + groupStar);
					// requirement is indexed by star minus one, so 3 stars reads entry 2 and needs
					// at least 3 entries. Otherwise the label keeps its previous text.
					bool flag3 = group.requirement.Length >= (int)groupStar;
					if (flag3)
					{
						this.m_useSkillConditionLabel.SetText(group.requirement[(int)(groupStar - 1U)]);
					}
				}
			}
		}
	}
}
