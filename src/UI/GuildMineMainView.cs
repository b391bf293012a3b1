using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The guild mine screen: the time left of the current exploration and its explore button.
	/// </summary>
	internal class GuildMineMainView : DlgBase<GuildMineMainView, GuildMineMainBehaviour>
	{
		// Seconds left of the exploration under way; 0 when none is.
		public float CurExploreLeftTime;

		public override string fileName
		{
			get
			{
				return "Guild/GuildMine/GuildMineMain";
			}
		}

		public void RefreshExploreTime()
		{
			base.uiBehaviour.m_ExploreTime.SetText(XSingleton<UiUtility>.singleton.TimeFormatString((int)this.CurExploreLeftTime, 2, 3, 4, false, true));
		}

		// A new exploration can start only when none is under way.
		public void RefreshButton()
		{
			base.uiBehaviour.m_ExploreBtn.SetEnable(this.CurExploreLeftTime <= 0f, false);
		}
	}
}
