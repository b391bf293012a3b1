using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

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

		public XMechaFightingState MechaFightState { get; private set; }

		public void RefreshMechaFightState(XMechaFightingState state)
		{
			this.MechaFightState = state;
		}

		// The time left of the battle, shown from the moment it is set.
		public void SetLeftTime(uint leftTime)
		{
			base.uiBehaviour.transform.Find("LeftTime").GetComponent<IXUILabel>().SetText(XSingleton<UiUtility>.singleton.TimeFormatString((int)leftTime, 2, 3, 4, false, true));
		}

		// The skill buttons go with the screen, to be made again when it loads again.
		protected override void OnUnload()
		{
			DlgHandlerBase.EnsureUnload<BattleSkillHandler>(ref this._skillHandler);
			base.OnUnload();
		}

		// The player's kill score in this battle, shown from the moment it is set.
		public uint KillScore { get; private set; }

		public void UpdateKill(uint score)
		{
			this.KillScore = score;
			base.uiBehaviour.transform.Find("KillScore").GetComponent<IXUILabel>().SetText(score.ToString());
		}
	}
}
