using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// The skill buttons of the battle screen, one a slot: "Skill0", "Skill1"…
	/// </summary>
	internal class BattleSkillHandler : DlgHandlerBase
	{
		// A disabled skill's button is hidden.
		public void DisableSkill(int idx)
		{
			IXUIButton button = this.transform.Find("Skill" + idx).GetComponent("XUIButton") as IXUIButton;
			button.SetVisible(false);
		}
	}
}
