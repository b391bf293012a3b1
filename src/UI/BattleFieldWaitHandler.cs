using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// The battlefield's ready-phase wait on the main screen: the waits started, whether the wait
	/// has ended, and the round whose map it shows.
	/// </summary>
	internal class BattleFieldWaitHandler : DlgHandlerBase
	{
		public IXUILabel m_MapName;

		public int WaitCount { get; private set; }

		public bool WaitEnded { get; private set; }

		protected override string FileName
		{
			get
			{
				return "Battle/BattleFieldWait";
			}
		}

		protected override void Init()
		{
			base.Init();
			this.m_MapName = (base.transform.Find("MapName").GetComponent("XUILabel") as IXUILabel);
		}

		public void NextWaitStart()
		{
			this.WaitCount++;
			this.WaitEnded = false;
		}

		public void SetWaitEnd()
		{
			this.WaitEnded = true;
		}

		// The round whose map the wait shows.
		public int MapRound { get; private set; }

		public void RefreshMapName(int round)
		{
			this.MapRound = round;
			this.m_MapName.SetText(round.ToString());
		}
	}
}
