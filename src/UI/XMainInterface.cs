using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The main screen over the scene: a small button for each system that has something waiting
	/// (named by the system under H5Buttons), the dragon spirit button that opens the list of
	/// spirit skills, the bar that fills while a spirit skill prepares, and the task navigation
	/// part, which nothing creates yet. A system button's ID is the system it opens.
	/// </summary>
	internal class XMainInterface : DlgBase<XMainInterface, XMainInterfaceBehaviour>
	{
		public XDragonSoulSkillListHandler _dragonSoulSkillHandler;

		public TaskNaviHandler _TaskNaviHandler;

		private float m_dragonSoulBarTime;

		private float m_dragonSoulBarElapsed;

		public override string fileName
		{
			get
			{
				return "GameSystem/MainInterface";
			}
		}

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<XDragonSoulSkillListHandler>(ref this._dragonSoulSkillHandler, base.uiBehaviour.transform, false, this);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_DragonSoulBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnDragonSoulBtnClicked));
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.SetDragonSoulBtn();
		}

		protected override void OnUnload()
		{
			DlgHandlerBase.EnsureUnload<XDragonSoulSkillListHandler>(ref this._dragonSoulSkillHandler);
			base.OnUnload();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			if (this.m_dragonSoulBarTime > 0f)
			{
				this.m_dragonSoulBarElapsed += Time.deltaTime;
				base.uiBehaviour.m_DragonSoulBar.value = System.Math.Min(1f, this.m_dragonSoulBarElapsed / this.m_dragonSoulBarTime);
			}
		}

		// The button of the system shows while its document has something for it; a loaded screen
		// is brought up to date at once.
		public void RefreshH5ButtonState(XSysDefine sys, bool redPoint = true)
		{
			if (!this.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.GetH5Button(sys).SetVisible(this.IsH5ButtonShown(sys));
		}

		private bool IsH5ButtonShown(XSysDefine sys)
		{
			XRandomBossDocument randomBossDoc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
			switch (sys)
			{
			case XSysDefine.XSys_RandomBossInvited:
				return randomBossDoc.InvitedCount > 0;
			case XSysDefine.XSys_RandBoss_GuildBoss:
				return !randomBossDoc.IsDeadGuildBoss;
			case XSysDefine.XSys_GuildFish_Double:
				return XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID).MainInterfaceState;
			}
			return XSingleton<XGameSysMgr>.singleton.IsSystemOpened(sys);
		}

		// The spirit button shows while the player has a spirit skill to play.
		public void SetDragonSoulBtn()
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_DragonSoulBtn.SetVisible(XDragonSpiritDocument.Doc.GetOpenSkillList().Count > 0);
		}

		// The bar fills from empty to full over the prepare time of the skill, in seconds.
		public void StarDragonSoulBar(float time)
		{
			if (!base.IsLoaded())
			{
				return;
			}
			this.m_dragonSoulBarTime = time;
			this.m_dragonSoulBarElapsed = 0f;
			base.uiBehaviour.m_DragonSoulBar.value = time > 0f ? 0f : 1f;
			base.uiBehaviour.m_DragonSoulBar.SetVisible(true);
		}

		public void EndDragonSoulBar()
		{
			if (!base.IsLoaded())
			{
				return;
			}
			this.m_dragonSoulBarTime = 0f;
			base.uiBehaviour.m_DragonSoulBar.SetVisible(false);
		}

		private bool OnDragonSoulBtnClicked(IXUIButton btn)
		{
			this._dragonSoulSkillHandler.SetVisible(true);
			return true;
		}

		// A system button's ID is the system it opens.
		public bool OnSysIconClicked(IXUIButton btn)
		{
			XSingleton<XGameSysMgr>.singleton.OpenSystem((XSysDefine)((int)btn.ID), 0UL);
			return true;
		}

		public void SetPromotionButtonVisible(bool visible)
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_PromotionBtn.SetVisible(visible);
		}

		// The activity button's effect marks that the activities have something new.
		public void SetActivityEffect(bool show)
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.transform.Find("ActivityEffect").GetComponent<IXUISprite>().SetVisible(show);
		}


		public BattleFieldWaitHandler _WaitHandler;
	}
}
