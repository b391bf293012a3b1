using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The screen of a battle, with the player's skill buttons.
	/// </summary>
	internal class BattleMain : DlgBase<BattleMain, BattleMainBehaviour>
	{
		private BattleSkillHandler _skillHandler;

		public override string fileName
		{
			get
			{
				return "Battle/BattleDlg";
			}
		}

		public BattleSkillHandler SkillHandler
		{
			get
			{
				return this._skillHandler;
			}
		}

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<BattleSkillHandler>(ref this._skillHandler, base.uiBehaviour.m_SkillPanel, true, this);
		}
	}
}
