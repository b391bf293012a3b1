/*
 * Links a boss-fight panel to the document that feeds it: on show the panel becomes the source's
 * BattleHandler and asks for battle info, on unload it clears that link, and in between the source
 * can push the time left through SetLeftTime.
 */
using UILib;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The battle panel of a boss fight: the time left, from the document that feeds it.
	/// </summary>
	internal class BattleWorldBossHandler : DlgHandlerBase
	{
		/// <summary>
		/// Must be set before the panel shows; while it is null, nothing is requested.
		/// </summary>
		public IWorldBossBattleSource Source;

		private IXUILabel m_LeftTime;

		public bool active
		{
			get { return base.IsVisible(); }
		}

		protected override void Init()
		{
			base.Init();
			this.m_LeftTime = base.transform.Find("LeftTime").GetComponent<IXUILabel>();
		}

		protected override void OnShow()
		{
			base.OnShow();
			if (this.Source != null)
			{
				this.Source.BattleHandler = this;
				this.Source.ReqBattleInfo();
			}
		}

		public override void OnUnload()
		{
			if (this.Source != null)
			{
				this.Source.BattleHandler = null;
			}
			base.OnUnload();
		}

		public void SetLeftTime(uint leftTime)
		{
			this.m_LeftTime.SetText(XSingleton<UiUtility>.singleton.TimeFormatString((int)leftTime, 2, 3, 4, false, true));
		}
	}
}
