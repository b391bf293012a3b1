using System.Collections.Generic;
using TALNEVEX;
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
			DlgHandlerBase.EnsureCreate<XTeamMonitorHandler>(ref this.TeamMonitor, base.uiBehaviour.m_TeamMonitorPanel, true, this);
			// The moba part is only on the screen of a moba battle.
			if (XSingleton<XScene>.singleton.SceneType == TALNEVEX.SceneType.SCENE_MOBA)
			{
				DlgHandlerBase.EnsureCreate<MobaBattleHandler>(ref this.m_MobaBattleHandler, base.uiBehaviour.m_MobaPanel, true, this);
			}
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
			DlgHandlerBase.EnsureUnload<XTeamMonitorHandler>(ref this.TeamMonitor);
			DlgHandlerBase.EnsureUnload<MobaBattleHandler>(ref this.m_MobaBattleHandler);
			DlgHandlerBase.EnsureUnload<CrossGVGBattleRankFrame>(ref this.GVGRankFrame);
			base.OnUnload();
		}

		private uint _noticeTimer;

		// The battle's notice text shows for duration seconds, then hides; type and the last value
		// are what the level script gave with it.
		public void ShowNotice(string text, float duration, Level_Cmd_NoticeType type, float param)
		{
			IXUILabel notice = base.uiBehaviour.transform.Find("Notice").GetComponent<IXUILabel>();
			notice.SetText(text);
			notice.SetVisible(true);
			XSingleton<XTimerMgr>.singleton.KillTimer(this._noticeTimer);
			this._noticeTimer = XSingleton<XTimerMgr>.singleton.SetTimer(duration, delegate(object o)
			{
				this.StopNotice();
			}, null);
		}

		public void StopNotice()
		{
			XSingleton<XTimerMgr>.singleton.KillTimer(this._noticeTimer);
			this._noticeTimer = 0U;
			base.uiBehaviour.transform.Find("Notice").GetComponent<IXUILabel>().SetVisible(false);
		}

		// How many watch the battle and how many liked it.
		public void OnSpectateMessageChange(uint watchNum, uint commendNum)
		{
			base.uiBehaviour.transform.Find("Spectate/WatchNum").GetComponent<IXUILabel>().SetText(watchNum.ToString());
			base.uiBehaviour.transform.Find("Spectate/CommendNum").GetComponent<IXUILabel>().SetText(commendNum.ToString());
		}

		// The player's kill score in this battle, shown from the moment it is set.
		public uint KillScore { get; private set; }

		public void UpdateKill(uint score)
		{
			this.KillScore = score;
			base.uiBehaviour.transform.Find("KillScore").GetComponent<IXUILabel>().SetText(score.ToString());
		}

		public XTeamMonitorHandler TeamMonitor;

		public MobaBattleHandler m_MobaBattleHandler;

		public CrossGVGBattleRankFrame GVGRankFrame;

		// The rank board of a guild battle, shown from the first roles the battle sends.
		public void SetupGVGRanks(List<GmfRole> roles, GVGBattleMemberBase member)
		{
			DlgHandlerBase.EnsureCreate<CrossGVGBattleRankFrame>(ref this.GVGRankFrame, base.uiBehaviour.m_GVGRankPanel, true, this);
			this.GVGRankFrame.SetupRanks(roles, member);
		}
	}
}
