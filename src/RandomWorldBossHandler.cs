/*
 * Drives a world boss panel that shows the chosen boss's name, texture, open hours and drop list,
 * counts down to the challenge, and opens rank and reward sub-panels. Init wires the widgets and
 * registers this handler on XWorldBossDocument, and OnUnload clears that link. ShowCurrBoss stores
 * the boss, tab, enemy and scene. ShowLocaViewBoss then picks the document's rank types and
 * requests the boss state. SetLeftTime feeds the countdown and boss HP that OnUpdate and
 * OnGoBattleClick read. The rank tabs request data from the document, and RefreshRankList and
 * SetMyRankFrame redraw from its GuildRankList or DamageRankList.
 */
using TALNEVEX;
using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	internal class RandomWorldBossHandler : DlgHandlerBase
	{
		/// <summary>
		/// Document shared with this handler; Init stores it and registers this handler as its
		/// RandWorldBossHandler.
		/// </summary>
		private XWorldBossDocument _Doc;

		/// <summary>
		/// Rank type of the checked tab; IsGuildRankType compares it with WorldBossGuildRank to
		/// choose between the document's guild and damage lists.
		/// </summary>
		private RankeType m_CurrRankType;

		private IXUILabel m_Time;

		private IXUILabel m_Title;

		private IXUILabel m_LeftTimeLabel;

		private IXUILabel m_LeftTimeHint;

		private IXUIButton m_GoBattle;

		private IXUIButton m_AwardDetail;

		private IXUIButton m_RankDetail;

		private IXUITexture m_BossTexture;

		private IXUIList m_DropAward;

		/// <summary>
		/// Countdown set by SetLeftTime and advanced in OnUpdate; while LeftTime is above zero the
		/// battle button refuses entry. OnUnload sets it to null.
		/// </summary>
		private XElapseTimer m_LeftTime = new XElapseTimer();

		/// <summary>
		/// Pool for the drop-award icons under DropFrame/Grid, set up in Init from the ItemTpl
		/// template.
		/// </summary>
		private XUIPool m_DropAwardPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public IXUIWrapContent m_WrapContent;

		public IXUIScrollView m_ScrollView;

		public GameObject m_RankPanel;

		public IXUILabel m_RankPanel_EmptyRank;

		public IXUIButton m_BtnRankPanelClose;

		public IXUICheckBox m_GuildRankTab;

		public IXUICheckBox m_DamageRankTab;

		public GameObject m_RewardPanel;

		public IXUIButton m_BtnRewardPanelClose;

		public IXUIWrapContent m_AwardWrapContent;

		public IXUIScrollView m_AwardScrollView;

		public IXUILabel m_AwardTip;

		private uint m_CurrBossID;

		/// <summary>
		/// Tab index stored by ShowCurrBoss; ShowLocaViewBoss maps 0, 1 and 2 to the three damage
		/// rank types.
		/// </summary>
		private uint m_CurrIndexTab = 0u;

		/// <summary>
		/// Scene used for the state request and for entering the battle; ShowCurrBoss defaults it
		/// to 2200.
		/// </summary>
		private uint m_CurrSceneID = 0u;

		/// <summary>
		/// Enemy whose statistics row gives the title and whose id selects the boss texture.
		/// </summary>
		private uint m_CurrEnemyID = 0u;

		/// <summary>
		/// Boss HP from the last SetLeftTime; zero blocks entry and selects the boss-dead hint.
		/// </summary>
		private uint mBossHp;

		protected override void Init()
		{
			base.Init();
			this.m_Time = base.transform.Find("LeftTime/sk").GetComponent<IXUILabel>();
			this.m_Title = base.transform.Find("LeftTime/12").GetComponent<IXUILabel>();
			this.m_LeftTimeLabel = base.transform.Find("LeftTime/Value").GetComponent<IXUILabel>();
			this.m_LeftTimeHint = base.transform.Find("LeftTime/Over").GetComponent<IXUILabel>();
			this.m_GoBattle = base.transform.Find("GoBattle").GetComponent<IXUIButton>();
			this.m_AwardDetail = base.transform.Find("AwardDetail").GetComponent<IXUIButton>();
			this.m_RankDetail = base.transform.Find("RankDetail").GetComponent<IXUIButton>();
			this.m_BossTexture = base.transform.Find("BossTexture").GetComponent<IXUITexture>();
			this.m_DropAward = base.transform.Find("DropFrame/Grid").GetComponent<IXUIList>();
			// The ItemTpl template sits under the grid; its grandparent and the template itself
			// are passed to the pool.
			Transform tfItem = this.m_DropAward.gameObject.transform.Find("ItemTpl");
			this.m_DropAwardPool.SetupPool(tfItem.parent.parent.gameObject, tfItem.gameObject, 6u, false);
			Transform tScrollView = base.transform.Find("RankPanel/ScrollView");
			this.m_ScrollView = tScrollView.GetComponent<IXUIScrollView>();
			tScrollView = tScrollView.Find("WrapContent");
			this.m_WrapContent = tScrollView.GetComponent<IXUIWrapContent>();
			this.m_RankPanel = base.transform.Find("RankPanel").gameObject;
			this.m_RankPanel_EmptyRank = base.transform.Find("RankPanel/EmptyRank").GetComponent<IXUILabel>();
			// The own-rank frames (Rank and OutOfRange) and the empty label stay hidden until
			// SetMyRankFrame or RefreshRankList decide from data.
			GameObject goRankRoot = this.m_RankPanel.transform.Find("Rank").gameObject;
			GameObject goOverRankRoot = this.m_RankPanel.transform.Find("OutOfRange").gameObject;
			goRankRoot.gameObject.SetActive(false);
			goOverRankRoot.gameObject.SetActive(false);
			this.m_RankPanel_EmptyRank.gameObject.SetActive(false);
			this.m_BtnRankPanelClose = this.m_RankPanel.transform.Find("Close").GetComponent<IXUIButton>();
			this.m_GuildRankTab = this.m_RankPanel.transform.Find("TabTpl/ToggleGuild").GetComponent<IXUICheckBox>();
			this.m_DamageRankTab = this.m_RankPanel.transform.Find("TabTpl/ToggleFriend").GetComponent<IXUICheckBox>();
			this.m_RewardPanel = base.transform.Find("RewardDlg").gameObject;
			this.m_BtnRewardPanelClose = base.transform.Find("RewardDlg/Bg/Close").GetComponent<IXUIButton>();
			this.m_AwardScrollView = base.transform.Find("RewardDlg/Bg/Bg/ScrollView").GetComponent<IXUIScrollView>();
			this.m_AwardWrapContent = this.m_AwardScrollView.gameObject.transform.Find("AwardList").GetComponent<IXUIWrapContent>();
			this.m_AwardTip = base.transform.Find("RewardDlg/Bg/Bg/Tip").GetComponent<IXUILabel>();
			this.m_LeftTimeLabel.SetText("");
			// Registering the back-reference lets the document reach this handler; OnUnload undoes
			// it.
			this._Doc = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);
			this._Doc.RandWorldBossHandler = this;
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.m_GoBattle.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnGoBattleClick));
			// Both rank tabs share one handler, which reads the tab's ID to learn the rank type.
			this.m_DamageRankTab.RegisterOnCheckEventHandler(new CheckBoxOnCheckEventHandler(this.OnRankTabClicked));
			this.m_GuildRankTab.RegisterOnCheckEventHandler(new CheckBoxOnCheckEventHandler(this.OnRankTabClicked));
			this.m_RankDetail.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRankViewShowClick));
			this.m_AwardDetail.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRewardClick));
			this.m_BtnRewardPanelClose.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRewardClose));
			this.m_BtnRankPanelClose.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRankClose));
			// The wrap contents call these per row with the row index, so rows are drawn from the
			// document's lists on demand.
			this.m_WrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.DamageRankWrapContentItemUpdated));
			this.m_AwardWrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.AwardWrapContentItemUpdated));
		}

		protected override void OnShow()
		{
			base.OnShow();
			// Sub-panels and the countdown start hidden; SetLeftTime shows the label again once a
			// positive time arrives.
			this.m_RankPanel.SetActive(false);
			this.m_RewardPanel.SetActive(false);
			this.m_LeftTimeLabel.SetVisible(false);
			this.m_LeftTimeHint.gameObject.SetActive(false);
			this.m_AwardTip.SetText(XStringDefineProxy.GetString("WORLDBOSS_AWARD_TIP"));
			// Refills drops and rewards for the player's current level, then redraws the boss and
			// requests its state.
			this.ShowDropList();
			this.InitAwardPanelInfo();
			this.ShowLocaViewBoss();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			// Guards against the null set by OnUnload.
			if (this.m_LeftTime != null)
			{
				this.m_LeftTime.Update();
				// Once the countdown reaches zero, the expired-state hint is reapplied every frame
				// using the HP last stored.
				if (this.m_LeftTime.LeftTime <= 0f)
				{
					this.UpdateLeftTimeState(0f, this.mBossHp);
				}
				else
				{
					// Remaining seconds are truncated to an int before formatting.
					this.m_LeftTimeLabel.SetText(string.Format(XStringDefineProxy.GetString("RANDOMWORLDBOSSTIMETIPS"), XSingleton<UiUtility>.singleton.TimeFormatString((int)this.m_LeftTime.LeftTime, 2, 3, 4, false, true)));
				}
			}
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		public override void OnUnload()
		{
			// Nulling the timer stops OnUpdate from ticking it.
			this.m_LeftTime = null;
			this._Doc.RandWorldBossHandler = null;
			base.OnUnload();
		}

		public void ShowCurrBoss(uint BossID, uint index, uint enemyid, uint sceneid = 2200u)
		{
			// The fields are stored before either branch so that ShowLocaViewBoss, called here or
			// from OnShow, reads the new boss.
			this.m_CurrIndexTab = index;
			this.m_CurrSceneID = sceneid;
			this.m_CurrBossID = BossID;
			this.m_CurrEnemyID = enemyid;
			// When hidden, only visibility is switched on and the redraw is left to the show path.
			if (!base.IsVisible())
			{
				base.SetVisible(true);
				return;
			}
			this.ShowLocaViewBoss();
		}

		public void ShowServerDataView()
		{
		}

		public void ShowLocaViewBoss()
		{
			XEntityStatistics.RowData byID = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(this.m_CurrEnemyID);
			// A null name falls back to empty text.
			this.m_Title.SetText(byID.Name ?? "");
			string randWorldBossTexture = this._Doc.GetRandWorldBossTexture(this.m_CurrEnemyID);
			this.m_BossTexture.SetTexturePath(randWorldBossTexture);
			int num = 0;
			int num2 = 0;
			// GetWorldBossTime fills both ints, and each is split into the part above and below
			// 100, padded to two digits: 1930 gives "19:30" and 905 gives "09:05".
			this._Doc.GetWorldBossTime(ref num, ref num2);
			string text = string.Format("{0}:{1}", (num / 100).ToString("D2"), (num % 100).ToString("D2"));
			string text2 = string.Format("{0}:{1}", (num2 / 100).ToString("D2"), (num2 % 100).ToString("D2"));
			this.m_Time.SetText(string.Format(XStringDefineProxy.GetString("WORLDBOSS_OPEN_TIME"), text, text2));
			// The guild and guild-role rank types are the same for every tab, and only the damage
			// rank type varies. An index other than 0, 1 or 2 leaves the document's rank types as
			// they were.
			uint num3 = this.m_CurrIndexTab;
			if (num3 != 0u)
			{
				if (num3 != 1u)
				{
					if (num3 == 2u)
					{
						this._Doc.GuildRankType = RankeType.WorldBossGuildRank;
						this._Doc.DamageRankType = RankeType.WorldBossDamageRank3;
						this._Doc.GuildSoleRankType = RankeType.WorldBossGuildRoleRank;
					}
				}
				else
				{
					this._Doc.GuildRankType = RankeType.WorldBossGuildRank;
					this._Doc.DamageRankType = RankeType.WorldBossDamageRank2;
					this._Doc.GuildSoleRankType = RankeType.WorldBossGuildRoleRank;
				}
			}
			else
			{
				this._Doc.GuildRankType = RankeType.WorldBossGuildRank;
				this._Doc.DamageRankType = RankeType.WorldBossDamageRank1;
				this._Doc.GuildSoleRankType = RankeType.WorldBossGuildRoleRank;
			}
			this._Doc.ReqWorldBossStateBySceneId(0u, this.m_CurrSceneID);
		}

		public void ShowDropList()
		{
			// Drop rewards are looked up by the player's level; with no row the grid keeps
			// whatever it showed before.
			WorldBossRewardTable.RowData dropReward = this._Doc.GetDropReward(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
			if (dropReward == null)
			{
				return;
			}
			// FakeReturnAll and ActualReturnAll bracket the fetches below so the grid is rebuilt
			// from the pool on each call.
			this.m_DropAwardPool.FakeReturnAll();
			List<DropList.RowData> list = new List<DropList.RowData>();
			// Expands the row's ShowReward into drop entries; only their item IDs are used here.
			XBagDocument.TryGetDropConfLimitByLevel(dropReward.ShowReward, ref list);
			for (int i = 0; i < list.Count; i++)
			{
				this.CreateDropAward(list[i].ItemID, false);
			}
			// Guild auction rewards for the world boss follow the personal drops. They come only
			// from the first row's RewardShow and carry the guild flag.
			List<GuildAuctReward.RowData> guildAuctReward = XDocuments.GetSpecificDocument<AuctionHouseDocument>(AuctionHouseDocument.uuID).GetGuildAuctReward(AuctionActType.WorldBoss);
			if (guildAuctReward.Count > 0)
			{
				uint[] rewardShow = guildAuctReward[0].RewardShow;
				if (rewardShow != null)
				{
					for (int j = 0; j < rewardShow.Length; j++)
					{
						this.CreateDropAward((int)rewardShow[j], true);
					}
				}
			}
			this.m_DropAwardPool.ActualReturnAll(false);
			// Refresh lays out the grid after the new children are attached.
			this.m_DropAward.Refresh();
		}

		private void CreateDropAward(int itemID, bool bGuild)
		{
			GameObject gameObject = this.m_DropAwardPool.FetchGameObject(false);
			// Reparents the pooled object under the grid so Refresh places it.
			gameObject.transform.parent = this.m_DropAward.gameObject.transform;
			IXUILabel component = gameObject.transform.Find("Flag").GetComponent<IXUILabel>();
			component.SetText(bGuild ? XStringDefineProxy.GetString("GUILDBOSS_ICON_FLAG") : XStringDefineProxy.GetString("WORLDBOSS_ICON_FLAG"));
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(gameObject, itemID, 0, false);
			IXUISprite component2 = gameObject.transform.Find("Icon").GetComponent<IXUISprite>();
			// The icon's ID carries the item ID for the shared OnItemClick handler.
			component2.ID = (ulong)((long)itemID);
			component2.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
		}

		private bool OnGoBattleClick(IXUIButton btn)
		{
			// Checks run in order: countdown still running, boss dead, then system locked. Each
			// failed check shows a tip instead of entering.
			if (this.m_LeftTime.LeftTime > 0f)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("WORLDBOSS_CHANGGLE_NOTOPEN"), "fece00");
				return false;
			}
			// mBossHp is unsigned, so this only catches zero.
			if (this.mBossHp <= 0u)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("WORLDBOSS_CHANGGLE_DEAD"), "fece00");
				return false;
			}
			if (XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_Activity_WorldBoss))
			{
				// Passes this handler and button to XTeamDocument.GoSingleBattleBeforeNeed; when
				// it returns true, no enter request is sent on this click.
				if (XTeamDocument.GoSingleBattleBeforeNeed(new ButtonClickEventHandler(this.OnGoBattleClick), btn))
				{
					return true;
				}
				this._Doc.ReqEnterWorldBossSceneNew(this.m_CurrSceneID);
			}
			else
			{
				// For a locked system, the tip shows the level at which the world boss activity
				// opens.
				int sysOpenLevel = XSingleton<XGameSysMgr>.singleton.GetSysOpenLevel(XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_Activity_WorldBoss));
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ERR_WORLDBOSS_NOPEN", new object[]
				{
					sysOpenLevel
				}), "fece00");
			}
			return true;
		}

		private bool OnRankViewShowClick(IXUIButton btn)
		{
			this.m_RankPanel.SetActive(true);
			// The tab IDs carry the rank types chosen in ShowLocaViewBoss, so they match the boss
			// tab last shown.
			this.m_GuildRankTab.ID = (ulong)XFastEnumIntEqualityComparer<RankeType>.ToInt(this._Doc.GuildRankType);
			this.m_DamageRankTab.ID = (ulong)XFastEnumIntEqualityComparer<RankeType>.ToInt(this._Doc.DamageRankType);
			// The guild tab is the default, and OnRankTabClicked is called directly to send the
			// guild rank request when the panel opens.
			this.m_GuildRankTab.bChecked = true;
			this.OnRankTabClicked(this.m_GuildRankTab);
			return true;
		}

		private bool OnRankClose(IXUIButton btn)
		{
			this.m_RankPanel.SetActive(false);
			return true;
		}

		private bool OnRankTabClicked(IXUICheckBox checkbox)
		{
			// Unchecked tabs are ignored, so only the tab being checked sends a request.
			if (!checkbox.bChecked)
			{
				return false;
			}
			// The ID set in OnRankViewShowClick is cast back to RankeType, and it also decides
			// which list the redraw methods read.
			this.m_CurrRankType = (RankeType)checkbox.ID;
			this._Doc.ReqRankData(this.m_CurrRankType, false);
			return true;
		}

		public void RefreshRankList()
		{
			List<XBaseRankInfo> list = null;
			if (this.IsGuildRankType())
			{
				list = this._Doc.GuildRankList.rankList;
			}
			else
			{
				list = this._Doc.DamageRankList.rankList;
			}
			// An empty list shows the empty-rank label and hides the rows.
			if (list.Count == 0)
			{
				this.m_RankPanel_EmptyRank.gameObject.SetActive(true);
				this.m_RankPanel_EmptyRank.SetText(XStringDefineProxy.GetString("GUILD_BOSS_EMPTY_RANK"));
				this.m_WrapContent.gameObject.SetActive(false);
				return;
			}
			this.m_RankPanel_EmptyRank.gameObject.SetActive(false);
			this.m_WrapContent.gameObject.SetActive(true);
			// Sets the row count for DamageRankWrapContentItemUpdated to fill, then resets the
			// scroll position.
			this.m_WrapContent.SetContentCount(list.Count, false);
			this.m_ScrollView.ResetPosition();
		}

		public void SetMyRankFrame()
		{
			XBaseRankList xbaseRankList = null;
			if (this.IsGuildRankType())
			{
				xbaseRankList = this._Doc.GuildRankList;
			}
			else
			{
				xbaseRankList = this._Doc.DamageRankList;
			}
			// Rank shows the player's own row; OutOfRange is the alternative frame.
			GameObject gameObject = this.m_RankPanel.transform.Find("Rank").gameObject;
			GameObject gameObject2 = this.m_RankPanel.transform.Find("OutOfRange").gameObject;
			// With an empty list both frames are hidden.
			if (xbaseRankList.rankList.Count == 0)
			{
				gameObject2.SetActive(false);
				gameObject.SetActive(false);
				return;
			}
			XBaseRankInfo latestMyRankInfo = xbaseRankList.GetLatestMyRankInfo();
			if (this.IsGuildRankType())
			{
				XGuildDocument specificDocument = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
				// Players outside a guild get neither frame on the guild tab.
				if (!specificDocument.bInGuild)
				{
					gameObject2.SetActive(false);
					gameObject.SetActive(false);
					return;
				}
				// latestMyRankInfo is null when the player has no entry in the list.
				gameObject2.SetActive(latestMyRankInfo == null || latestMyRankInfo.rank == XRankDocument.INVALID_RANK);
				if (latestMyRankInfo == null || latestMyRankInfo.rank == XRankDocument.INVALID_RANK)
				{
					gameObject.SetActive(false);
					return;
				}
			}
			else
			{
				// On the damage tab OutOfRange follows the same test, but the own row is hidden
				// only for a missing entry or an id of 0.
				gameObject2.SetActive(latestMyRankInfo == null || latestMyRankInfo.rank == XRankDocument.INVALID_RANK);
				if (latestMyRankInfo == null || latestMyRankInfo.id == 0uL)
				{
					gameObject.SetActive(false);
					return;
				}
			}
			gameObject.SetActive(true);
			IXUISprite component = gameObject.transform.Find("Rank").GetComponent<IXUISprite>();
			IXUILabel component2 = gameObject.transform.Find("Name").gameObject.GetComponent<IXUILabel>();
			IXUILabel component3 = gameObject.transform.Find("shanghai").gameObject.GetComponent<IXUILabel>();
			IXUILabel component4 = gameObject.transform.Find("Rank3").gameObject.GetComponent<IXUILabel>();
			component2.SetText(latestMyRankInfo.name);
			// At most one cast succeeds; damage stays 0 for other info types, and the float is
			// truncated to ulong for formatting.
			XWorldBossGuildRankInfo xworldBossGuildRankInfo = latestMyRankInfo as XWorldBossGuildRankInfo;
			XWorldBossDamageRankInfo xworldBossDamageRankInfo = latestMyRankInfo as XWorldBossDamageRankInfo;
			float num = 0f;
			if (xworldBossGuildRankInfo != null)
			{
				num = xworldBossGuildRankInfo.damage;
			}
			else if (xworldBossDamageRankInfo != null)
			{
				num = xworldBossDamageRankInfo.damage;
			}
			component3.SetText(XSingleton<UiUtility>.singleton.NumberFormatBillion((ulong)num));
			// Rank is zero-based: ranks 0 to 2 use sprites "N1" to "N3", and rank 7 shows the
			// label "8".
			if (latestMyRankInfo.rank < 3u)
			{
				string spriteName = string.Format("N{0}", latestMyRankInfo.rank + 1u);
				component.spriteName = spriteName;
				component.SetVisible(true);
				component4.SetVisible(false);
			}
			else
			{
				component.SetVisible(false);
				component4.SetVisible(true);
				component4.SetText((latestMyRankInfo.rank + 1u).ToString());
			}
		}

		/// <summary>
		/// Fills one rank row from the list of the checked tab; the row's position in the list, not
		/// the entry's rank field, sets the displayed place.
		/// </summary>
		private void DamageRankWrapContentItemUpdated(Transform t, int index)
		{
			List<XBaseRankInfo> list = null;
			if (this.IsGuildRankType())
			{
				list = this._Doc.GuildRankList.rankList;
			}
			else
			{
				list = this._Doc.DamageRankList.rankList;
			}
			// Out-of-range indexes are skipped, so rows beyond the current list length draw
			// nothing.
			if (index < 0 || index >= list.Count)
			{
				return;
			}
			XBaseRankInfo xbaseRankInfo = list[index];
			if (xbaseRankInfo == null)
			{
				XSingleton<XDebug>.singleton.AddErrorLog("XGuildDragonView.GuildRankWrapContentItemUpdated  is null ", null, null, null, null, null);
				return;
			}
			IXUISprite component = t.Find("Rank").GetComponent<IXUISprite>();
			IXUILabel component2 = t.Find("Rank3").GetComponent<IXUILabel>();
			IXUILabel component3 = t.Find("Name").GetComponent<IXUILabel>();
			IXUILabel component4 = t.Find("shanghai").GetComponent<IXUILabel>();
			XWorldBossGuildRankInfo xworldBossGuildRankInfo = xbaseRankInfo as XWorldBossGuildRankInfo;
			XWorldBossDamageRankInfo xworldBossDamageRankInfo = xbaseRankInfo as XWorldBossDamageRankInfo;
			float num = 0f;
			if (xworldBossGuildRankInfo != null)
			{
				num = xworldBossGuildRankInfo.damage;
			}
			else if (xworldBossDamageRankInfo != null)
			{
				num = xworldBossDamageRankInfo.damage;
			}
			component4.SetText(XSingleton<UiUtility>.singleton.NumberFormatBillion((ulong)num));
			component3.SetText(xbaseRankInfo.name);
			// Indexes 0 to 2 use sprites "N1" to "N3"; from index 3 the sprite is hidden and the
			// label shows index + 1, so index 9 reads "10".
			if (index < 3)
			{
				string spriteName = string.Format("N{0}", index + 1);
				component.spriteName = spriteName;
				component.SetVisible(true);
				return;
			}
			component.SetVisible(false);
			component2.SetText((index + 1).ToString());
		}

		private bool IsGuildRankType()
		{
			return this.m_CurrRankType == RankeType.WorldBossGuildRank;
		}

		private bool OnRewardClick(IXUIButton button)
		{
			this.m_RewardPanel.SetActive(true);
			this.m_AwardScrollView.ResetPosition();
			return true;
		}

		private bool OnRewardClose(IXUIButton button)
		{
			this.m_RewardPanel.SetActive(false);
			return true;
		}

		/// <summary>
		/// Sizes the reward list to the number of reward rows for the player's level;
		/// AwardWrapContentItemUpdated draws each row.
		/// </summary>
		private void InitAwardPanelInfo()
		{
			List<WorldBossRewardTable.RowData> awardList = this._Doc.GetAwardList(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
			this.m_AwardWrapContent.SetContentCount(awardList.Count, false);
			this.m_AwardScrollView.ResetPosition();
		}

		private void AwardWrapContentItemUpdated(Transform t, int index)
		{
			// The list is fetched again for every row with the same player level, so it matches
			// the count set in InitAwardPanelInfo while the level is unchanged.
			List<WorldBossRewardTable.RowData> awardList = this._Doc.GetAwardList(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
			if (index < 0 || index >= awardList.Count)
			{
				return;
			}
			WorldBossRewardTable.RowData rowData = awardList[index];
			// The label shows the second entry of the row's Rank array.
			t.Find("Bg/Rank/RankNum").GetComponent<IXUILabel>().SetText(rowData.Rank[1].ToString());
			List<DropList.RowData> list = new List<DropList.RowData>();
			XBagDocument.TryGetDropConfLimitByLevel(rowData.ShowReward, ref list);
			// Each row has four fixed slots, ItemTpl0 to ItemTpl3; entries past the fourth are not
			// shown, and unused slots are hidden.
			for (int i = 0; i < 4; i++)
			{
				GameObject gameObject = t.Find(string.Format("Bg/Grid/ItemTpl{0}", i)).gameObject;
				if (i < list.Count)
				{
					DropList.RowData rowData2 = list[i];
					gameObject.gameObject.SetActive(true);
					XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(gameObject, rowData2.ItemID, rowData2.ItemCount, false);
					IXUISprite component = gameObject.transform.Find("Icon").GetComponent<IXUISprite>();
					component.ID = (ulong)((long)rowData2.ItemID);
					component.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
				}
				else
				{
					gameObject.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Entry point for the countdown and boss HP: sets the timer, shows the label only while
		/// time is positive, then applies the hint state.
		/// </summary>
		public void SetLeftTime(float time, uint BossHp)
		{
			this.m_LeftTime.LeftTime = time;
			this.m_LeftTimeLabel.SetVisible(time > 0f);
			this.UpdateLeftTimeState(time, BossHp);
		}

		/// <summary>
		/// Stores HP for OnUpdate and OnGoBattleClick. Time up with HP above 0 shows the time hint,
		/// and time up with HP 0 shows the boss-dead hint. Time left with HP 0 also shows the
		/// boss-dead hint and hides the countdown; otherwise the hint is hidden.
		/// </summary>
		private void UpdateLeftTimeState(float time, uint BossHp)
		{
			this.mBossHp = BossHp;
			if (time <= 0f)
			{
				this.m_LeftTimeHint.gameObject.SetActive(true);
				this.m_LeftTimeLabel.SetVisible(false);
				if (BossHp > 0u)
				{
					this.m_LeftTimeHint.SetText(XStringDefineProxy.GetString("GUILD_BOSS_CONDITION_TIME"));
				}
				else
				{
					this.m_LeftTimeHint.SetText(XStringDefineProxy.GetString("GUILD_BOSS_CONDITION_BOSSDIE"));
				}
				return;
			}
			this.m_LeftTimeHint.gameObject.SetActive(false);
			if (BossHp <= 0u)
			{
				this.m_LeftTimeHint.gameObject.SetActive(true);
				this.m_LeftTimeLabel.SetVisible(false);
				this.m_LeftTimeHint.SetText(XStringDefineProxy.GetString("GUILD_BOSS_CONDITION_BOSSDIE"));
			}
		}
	}
}
