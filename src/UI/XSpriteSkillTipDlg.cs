using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The tip of a sprite skill: its icon and name, beside the icon that was clicked (ItemSelector).
	/// </summary>
	internal class XSpriteSkillTipDlg : DlgBase<XSpriteSkillTipDlg, XSpriteSkillTipBehaviour>
	{
		public XItemSelector ItemSelector = new XItemSelector();

		public override string fileName
		{
			get
			{
				return "GameSystem/SpriteSystem/SpriteSkillTip";
			}
		}

		public void ShowSpriteSkill(uint skillID, bool mainSkill, uint level)
		{
			SpriteSkill.RowData row = XSpriteSystemDocument.Doc.GetSpriteSkillData((short)skillID, mainSkill, level);
			if (row == null)
			{
				return;
			}
			this.SetVisible(true, true);
			base.uiBehaviour.m_Icon.SetSprite(row.Icon, row.Atlas, false, false);
			base.uiBehaviour.m_Name.SetText(row.SkillName);
		}
	}
}
