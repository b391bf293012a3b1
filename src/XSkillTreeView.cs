using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The screen of the player's skills.
	/// </summary>
	internal class XSkillTreeView : DlgBase<XSkillTreeView, XSkillTreeBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/SkillTree";
			}
		}

		// Shows or hides the button that learns a skill; a screen not loaded has no button yet.
		public void SetLearnSkillButtonState(bool state)
		{
			if (this.IsLoaded())
			{
				base.uiBehaviour.m_LearnSkillButton.SetVisible(state);
			}
		}
	}
}
