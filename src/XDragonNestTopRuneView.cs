/*
 * Drives a full-screen dialog for the top-rune dragon nests: a tab column of nests, a detail panel
 * with suggested power, rewards, a boss avatar and donation progress, a pass-rank list and a
 * first-pass team panel. OnShow sends an info request. RefreshUI builds the tabs in a coroutine,
 * and that coroutine then selects the last unlocked tab through OnTabClicked. OnTabClicked writes
 * the chosen type into the shared XDragonNestDocument, rebuilds the detail panel and queries rank
 * data. The public Refresh methods and FillAvata redraw single parts from the document's current
 * data, and the cacheType field tracks paging in the first-pass panel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using UILib;
using TALNEVEX;

namespace XMainClient
{
	internal class XDragonNestTopRuneView : DlgBase<XDragonNestTopRuneView, XDragonNestTopRuneBehaviour>
	{
		/// <summary>
		/// Matches the first element of a nest row's OpenLimit. With 1, the player's level must
		/// reach the second element. With 2, the nest type given in the second element must already
		/// be passed.
		/// </summary>
		private enum OpenLimitState
		{
			LevelLimit = 1,
			FrontTypePassLimit
		}

		private XDragonNestDocument _doc;
		public GameObject selectTabObj { get; private set; }
		private XExpeditionDocument _expDoc;
		private XMainInterfaceDocument _mainDoc;

		Dictionary<int, XDummy> m_AvatarDummys = new Dictionary<int, XDummy>();

		/// <summary>
		/// Throttle for the rank button. While true, a click asks the server for rank data. It is
		/// cleared after a query and set again by the one-second timer in OnReqRank or by OnShow.
		/// </summary>
		bool needReqRank = true;

		/// <summary>
		/// Colour strings from global config, placed inside "[colour]text[-]" markup. The enough
		/// colour is used when the suggested power is at or below the player's basic power point.
		/// </summary>
		private string m_PPTEnoughColor;
		private string m_PPTNotEnoughColor;

		/// <summary>
		/// Boss avatar. It is passed back into CreateCommonEntityDummy on each rebuild so the
		/// previous dummy can be reused, and it is nulled on hide and unload.
		/// </summary>
		private XDummy m_Dummy;
		/// <summary>
		/// Timer handle for the rank-request throttle. It is killed before a new timer is set, so
		/// at most one throttle timer runs at a time.
		/// </summary>
		private uint time_token;
		/// <summary>
		/// Nest type last requested by the first-pass arrows. A value of 0 means paging has not
		/// started, so the next arrow click counts from CurrTopRuneDNType. Tab switches and opening
		/// the first-pass panel reset it to 0.
		/// </summary>
		private int cacheType;

		public override string fileName
		{
			get
			{
				return "GameSystem/ReddragonDlgNew";
			}
		}

		public override int layer
		{
			get
			{
				return 1;
			}
		}

		public override bool pushstack
		{
			get
			{
				return true;
			}
		}

		public override bool fullscreenui
		{
			get
			{
				return true;
			}
		}

		public override bool hideMainMenu
		{
			get
			{
				return true;
			}
		}

		public override bool autoload
		{
			get
			{
				return true;
			}
		}

		protected override void Init()
		{
			base.Init();
			// Documents and config colours are cached once here, and every later refresh reads
			// them.
			this._doc = XDocuments.GetSpecificDocument<XDragonNestDocument>(XDragonNestDocument.uuID);
			this._expDoc = XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID);
			this._mainDoc = XDocuments.GetSpecificDocument<XMainInterfaceDocument>(XMainInterfaceDocument.uuID);

			this.m_PPTEnoughColor = XSingleton<XGlobalConfig>.singleton.GetValue("PPTEnoughColor");
			this.m_PPTNotEnoughColor = XSingleton<XGlobalConfig>.singleton.GetValue("PPTNotEnoughColor");
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			uiBehaviour.m_Close.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCloseBtnClickedEvent));
			uiBehaviour.m_EnterBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnEnterBtnClickedEvent));
			uiBehaviour.m_DonateBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnDonateBtnClickedEvent));
			uiBehaviour.m_RankBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnRankBtnClickedEvent));

			uiBehaviour.ClosePassRankBtn.RegisterSpriteClickEventHandler(this.ClosePassRankObj);
			uiBehaviour.FirstPassBtn.RegisterSpriteClickEventHandler(this.OpenFirstPassPanel);
			uiBehaviour.CloseFirstPassBtn.RegisterSpriteClickEventHandler(this.CloseFirstPassRankObj);
			uiBehaviour.leftSpr.RegisterSpriteClickEventHandler(this.OnLeftSprClicked);
			uiBehaviour.rightSpr.RegisterSpriteClickEventHandler(this.OnRightSprClicked);

			uiBehaviour.helpMain.RegisterSpriteClickEventHandler(HelpMainOnClick);
			uiBehaviour.helpP.RegisterSpriteClickEventHandler(HelpPOnClick);
		}

		protected override void OnShow()
		{
			base.OnShow();
			// Requests info with type 1 on every show. Setting needReqRank again means the first
			// rank click after opening always goes to the server, even inside an old throttle
			// window.
			_doc.SendTopRuneDN(1, XDragonNestDocument.TopRuneReqOp.ReqInfo);
			needReqRank = true;
		}

		protected override void OnHide()
		{
			base.OnHide();
			// Hiding releases the avatar pool and the boss dummy, unfreezes input and stops the
			// rank throttle timer, so a reopened dialog starts without leftovers.
			DeleteAvatar();
			m_Dummy = null;
			XSingleton<XInput>.singleton.Freezed = false;
			XSingleton<XTimerMgr>.singleton.KillTimer(this.time_token);
		}

		protected override void OnUnload()
		{
			base.OnUnload();
			// Unlike OnHide, this also zeroes the token and forgets the remembered unlocked tab,
			// because the pooled tab objects go away with the unload.
			XSingleton<XTimerMgr>.singleton.KillTimer(this.time_token);
			this.time_token = 0u;
			DeleteAvatar();
			m_Dummy = null;
			currCanFightTab = null;
		}

		public override int[] GetTitanBarItems()
		{
			base.GetTitanBarItems();
			return null;
		}

		public override int sysid
		{
			get
			{
				return XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_DragonNest_TopRune);
			}
		}

		/// <summary>
		/// Order matters here. The avatar pool must exist before SetupDetailFrame creates the boss
		/// dummy. SetupTabFrame only starts a coroutine, so this method's SetupDetailFrame runs
		/// first, and the coroutine's tab selection can redo the detail panel on later frames.
		/// </summary>
		public void RefreshUI()
		{
            Alloc3DAvatarPool("ReddragonDlgNew");
            uiBehaviour.m_Title.SetText(XSingleton<XStringTable>.singleton.GetString("TopRuneDNTitle"));

			this.SetupTabFrame();

			// When the player is below the system's open level, every tab is locked and none gets
			// selected. The first nest in the list becomes current so the detail panel still has
			// data to show.
			if (XSingleton<XGameSysMgr>.singleton.GetSystemOpenLevel(XSysDefine.XSys_DragonNest_TopRune) > XSingleton<XAttributeMgr>.singleton.XPlayerData.Level)
			{
				var menu = this._doc.GetTopRuneDNList();
				if (menu != null && menu.Count > 0)
				{
					this._doc.CurrTopRuneDNType = menu[0].Type;
					this._doc.SetCurTopRuneDNExpId();
				}
			}

			this.SetupDetailFrame();
			this._doc.SendQueryRankInfoTopRune(0u, false);
		}

		private void SetupTabFrame()
		{
			// The list is captured in a field before the coroutine starts, so DoTabInit iterates
			// this snapshot across frames.
			topDNList = _doc.GetTopRuneDNList();
			uiBehaviour.m_TabTplPool.ReturnAll(false);
			uiBehaviour.StartCoroutine(DoTabInit());
		}

		/// <summary>
		/// Places one tab per frame by yielding after each tab. A nest whose expedition row has
		/// RequiredLevel exactly 1000 gets no tab. The vertical offset uses the list index i, so a
		/// skipped entry leaves its slot empty. For example, with TplHeight 80 the third entry sits
		/// at TplPos.y - 160.
		/// </summary>
		private IEnumerator DoTabInit()
		{
			if (topDNList != null)
			{
				for (int i = 0, imax = topDNList.Count; i < imax; i++)
				{
					ExpeditionTable.RowData pExpeditionData = this._expDoc.GetExpeditionDataByID(topDNList[i].DragonNestID);
					if (pExpeditionData == null || pExpeditionData.RequiredLevel != 1000)
					{
						GameObject tab = uiBehaviour.m_TabTplPool.FetchGameObject(false);
						SetupTabTpl(i, tab, topDNList[i]);

						tab.transform.localPosition = uiBehaviour.m_TabTplPool.TplPos - new Vector3(0, i * uiBehaviour.m_TabTplPool.TplHeight);
						yield return null;
					}

				}
			}

			// One extra frame passes before selecting. currCanFightTab then holds the last
			// unlocked tab that SetupTabTpl saw. If that tab's type is already current,
			// OnTabClicked returns at once, and the next line alone lights its highlight.
			yield return null;

			if (currCanFightTab != null)
			{
				OnTabClicked(currCanFightTab);
				currCanFightTab.transform.Find("BgSelected").gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// Works out two locks. bLocked comes from OpenLimit when its buffer exists. For example,
		/// [1,40] with the player at level 35 locks by level, and [2,3] locks until nest type 3 is
		/// passed. Any other limit type leaves bLocked false. bLevelLimit compares the player's
		/// level with the expedition's RequiredLevel. The click handler is chosen from these
		/// results. Each unlocked tab overwrites currCanFightTab, so the last unlocked tab in list
		/// order wins.
		/// </summary>
		private void SetupTabTpl(int idnex, GameObject go, TopDragonNestList.RowData data)
		{
			bool bLocked = false;
			int openLimitType = 0;
			int openLimitCondition = 0;

			// check level and pass limit
			if (data.OpenLimit.bufferRef != null)
			{
				openLimitType = data.OpenLimit[0];
				openLimitCondition = data.OpenLimit[1];
				switch (openLimitType)
				{
					case (int)OpenLimitState.LevelLimit:
						bLocked = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < openLimitCondition;
						break;
					case (int)OpenLimitState.FrontTypePassLimit:
						bLocked = !_doc.IsPass(openLimitCondition);
						break;
				}
			}

			// check player level
			ExpeditionTable.RowData expeditionData = this._expDoc.GetExpeditionDataByID(data.DragonNestID);
			bool bLevelLimit = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < expeditionData.RequiredLevel;

			// lock
			bool bSysLocked = bLocked || bLevelLimit;

			// Normal
			var normalTrans = go.transform.Find("BgNormal");
			var selectedTrans = go.transform.Find("BgSelected");
			// The normal and selected children get the same name, level and icon. Selection only
			// toggles BgSelected, and every tab starts unselected.
			selectedTrans.gameObject.SetActive(false);
			normalTrans.Find("Lock").gameObject.SetActive(bSysLocked);
			normalTrans.gameObject.SetActive(true);

			// Get Sprite
			var spr = go.GetComponent<IXUISprite>();
			var labName = normalTrans.Find("Label").GetComponent<IXUILabel>();
			var labNum = normalTrans.Find("NUM").GetComponent<IXUILabel>();
			var spIcon = normalTrans.Find("Icon").GetComponent<IXUISprite>();

			labName.SetText(expeditionData.DNExpeditionName);
			spIcon.SetSprite(data.Icon, data.BossAtlas);
			labNum.SetText(expeditionData.RequiredLevel.ToString());

			// The nest type stored in the sprite's ID is what OnTabClicked, OnTabLockClicked and
			// OnNestLockClicked read back.
			spr.ID = (ulong)(data.Type);

			// Tween
			var labNameTween = selectedTrans.Find("Label").GetComponent<IXUILabel>();
			var labNumTween = selectedTrans.Find("NUM").GetComponent<IXUILabel>();
			var spIconTween = selectedTrans.Find("Icon").GetComponent<IXUISprite>();

			labNameTween.SetText(expeditionData.DNExpeditionName);
			labNumTween.SetText(expeditionData.RequiredLevel.ToString());
			spIconTween.SetSprite(data.Icon, data.BossAtlas);

			if (bSysLocked)
			{
				if (bLocked)
				{
					if (openLimitType == (int)OpenLimitState.LevelLimit)
					{
						spr.RegisterSpriteClickEventHandler(this.OnTabLockClicked);
					}
					else if (openLimitType == (int)OpenLimitState.FrontTypePassLimit)
					{
						spr.RegisterSpriteClickEventHandler(this.OnNestLockClicked);
					}
				}
				else if (bLevelLimit)
				{
					// An expedition level shortfall without an OpenLimit lock uses the same level
					// tip as an OpenLimit level lock.
					spr.RegisterSpriteClickEventHandler(this.OnTabLockClicked);
				}
			}
			else
			{
				spr.RegisterSpriteClickEventHandler(this.OnTabClicked);
				currCanFightTab = spr;
			}
		}

		/// <summary>
		/// Last unlocked tab from the latest tab build. DoTabInit selects it once all tabs are
		/// placed.
		/// </summary>
		private IXUISprite currCanFightTab;

		/// <summary>
		/// Redraws the detail panel for CurTopRuneDNExpID and the current tab row. If either lookup
		/// fails, the whole panel is left as it was. After the labels it rebuilds rewards and the
		/// boss avatar, notifies the main-interface document and refreshes donation progress.
		/// </summary>
		private void SetupDetailFrame()
		{
			var sugConfig = this._expDoc.GetExpeditionDataByID((int)_doc.CurTopRuneDNExpID);
			var tabData = _doc.GetCurSelectTopDNListRowData();
			if (sugConfig == null || tabData == null)
			{
				return;
			}
			var data = _doc.GetInfoByType(this._doc.CurrTopRuneDNType);
			if (data != null && data.strengthSpecified)
			{
				// When the document carries a strength for this type, the suggestion is DisplayPPT
				// scaled by strength as a percentage. For example, 200000 with strength 80 gives
				// 160000. The cast to long happens before multiplying, and without a strength the
				// raw DisplayPPT is shown.
				double suggestPPT = (long)sugConfig.DisplayPPT * data.strength * 0.01;
				uiBehaviour.m_SugPPT.SetText(string.Format("[{0}]{1}[-]", suggestPPT <= XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic) ? this.m_PPTEnoughColor : this.m_PPTNotEnoughColor, suggestPPT.ToString()));
			}
			else
			{
				uiBehaviour.m_SugPPT.SetText(string.Format("[{0}]{1}[-]", sugConfig.DisplayPPT <= XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic) ? this.m_PPTEnoughColor : this.m_PPTNotEnoughColor, sugConfig.DisplayPPT.ToString()));
			}
			// The "0" format prints the player's power with no decimals.
			uiBehaviour.m_MyPPT.SetText(XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic).ToString("0"));
			uiBehaviour.m_SugAttr.SetText(tabData.SuggestAttr);

			uiBehaviour.m_SugMember.SetText(sugConfig.PlayerNumber.ToString());
            uiBehaviour.m_NestName.SetText(sugConfig.DNExpeditionName);
			this.SetupItemList();
			this.SetupBossStandNode();
			_mainDoc.OnTopUIRefreshed(this);
			RefreshProgress();
		}

		/// <summary>
		/// Repeats only the suggested-power part of SetupDetailFrame, with the same null guard and
		/// the same colour choice, so it can redraw without rebuilding items or the avatar.
		/// </summary>
		public void RefreshSugPPT()
		{
			var sugConfig = this._expDoc.GetExpeditionDataByID((int)_doc.CurTopRuneDNExpID);
			var tabData = _doc.GetCurSelectTopDNListRowData();
			if (sugConfig == null || tabData == null)
			{
				return;
			}
			var data = _doc.GetInfoByType(this._doc.CurrTopRuneDNType);
			if (data != null && data.strengthSpecified)
			{
				double suggestPPT = (long)sugConfig.DisplayPPT * data.strength * 0.01;
				uiBehaviour.m_SugPPT.SetText(string.Format("[{0}]{1}[-]", suggestPPT <= XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic) ? this.m_PPTEnoughColor : this.m_PPTNotEnoughColor, suggestPPT.ToString()));
			}
			else
			{
				uiBehaviour.m_SugPPT.SetText(string.Format("[{0}]{1}[-]", sugConfig.DisplayPPT <= XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic) ? this.m_PPTEnoughColor : this.m_PPTNotEnoughColor, sugConfig.DisplayPPT.ToString()));
			}
		}

		/// <summary>
		/// The maximum donation is the first column of the last Donate row. For example, rows
		/// starting 10, 20 and 30 give 30, and with donatecount 15 the bar gets floor(background
		/// width × 0.5). Nothing is drawn when the document has no info for the current type.
		/// </summary>
		public void RefreshProgress()
		{
			var data = _doc.GetInfoByType(_doc.CurrTopRuneDNType);
			if (data != null)
			{
				uiBehaviour.m_CurDNStrengthLb.SetText(data.strength.ToString());

				int curDonate = data.donatecount;

				var tabData = _doc.GetCurSelectTopDNListRowData();
				var index = tabData.Donate.count - 1;
				int maxDonate = tabData.Donate[index, 0];

				var maxWeak = data.maxweak;
				string str = XStringDefineProxy.GetString("topRuneProgress", maxWeak, curDonate, maxDonate);
				uiBehaviour.m_weakLb.SetText(str);

				if (uiBehaviour.ProgressBarBg != null)
				{
					float weakProgress = curDonate / (float)maxDonate;
					int width = Mathf.FloorToInt(uiBehaviour.ProgressBarBg.spriteWidth * weakProgress);
					uiBehaviour.ProgressBar1.spriteWidth = width;
				}

				int idIndex = XSingleton<XGlobalConfig>.singleton.GetInt("TopDragonDonateItemID");

				// A config value of 0 falls back to item id 1300 for the donation cost.
				if (idIndex == 0)
				{
					idIndex = 1300;
				}

				ItemList.RowData itemConf = XBagDocument.GetItemConf(idIndex);
				if (itemConf != null)
				{
					int consNum = XSingleton<XGlobalConfig>.singleton.GetInt("TopRuneDNDonateCostNum");

					uiBehaviour.m_DonateCostLb.SetText("x" + consNum.ToString());
					uiBehaviour.m_DonateCostIcon.SetSprite(itemConf.ItemIcon[0], itemConf.ItemAtlas[0], false, false);

					var itemNum = (int)XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemCount(idIndex);

					// The red point is shown only when the bag holds at least the configured cost
					// of the donation item.
					uiBehaviour.weakBtnRedPoint.SetActive(itemNum >= consNum);
				}
			}
		}

		/// <summary>
		/// Rewards are laid out in one row. The slots come first from the first rank-reward entry
		/// of the current type, then from the scene's first-clear drops. All fetching happens
		/// between FakeReturnAll and ActualReturnAll on the same pool.
		/// </summary>
		private void SetupItemList()
		{
			var info = _doc.GetCurSelectTopDNListRowData();

			if (info == null)
			{
				return;
			}

			uiBehaviour.m_ItemTplPool.FakeReturnAll();
			int itemCnt = 0;

			// Rank
			{
				List<TopDragonNestRankReward.RowData> rankIdList;
				if (XDragonNestDocument.topDNRankDic.TryGetValue(info.Type, out rankIdList))
				{
					// Only the first reward entry for this type is shown. An entry whose id or
					// count is 0 is skipped but keeps its slot position j.
					var rankRewardData = rankIdList[0];

					var rankingCnt = rankRewardData.Reward.Count;
					// First-drop items start after the full rank-reward count, skipped entries
					// included. For example, three rank rewards put the first drop item in slot 3.
					itemCnt = rankingCnt;

					for (int j = 0, jMax = rankingCnt; j < jMax; j++)
					{
						int itemId = rankRewardData.Reward[j, 0];
						int itemCount = rankRewardData.Reward[j, 1];
						if (itemId != 0 && itemCount != 0)
						{
							var itemMbl = uiBehaviour.m_ItemTplPool.FetchGameObject(false);
							XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemMbl, itemId, itemCount);

							itemMbl.transform.localPosition = new Vector3(uiBehaviour.m_ItemTplPool.TplPos.x + j * uiBehaviour.m_ItemTplPool.TplWidth, uiBehaviour.m_ItemTplPool.TplPos.y);

							var item_go = itemMbl.transform.Find("Icon");

							var icon = item_go.GetComponent<IXUISprite>();
							// The item id stored in the icon's ID is what OnShowTips reads when
							// the icon is tapped.
							icon.ID = (ulong)itemId;
							icon.RegisterSpriteClickEventHandler(OnShowTips);
						}
					}
				}
			}

			// first drop
			var sceneData = XSingleton<XSceneMgr>.singleton.GetSceneData(info.DragonNestID);
			if (sceneData != null && sceneData.FirstDownDrop != null)
			{
				var itemLst = new List<DropList.RowData>();
				// The scene's drop ids are copied into a uint array because TryGetDropConf takes
				// that type. The drop rows found are appended to itemLst.
				var firstDropIds = new uint[sceneData.FirstDownDrop.Length];
				for (int i = 0, iMax = firstDropIds.Length; i < iMax; i++)
				{
					firstDropIds[i] = (uint)sceneData.FirstDownDrop[i];
				}

				XBagDocument.TryGetDropConf(firstDropIds, ref itemLst);

				for (int j = 0, jMax = itemLst.Count; j < jMax; j++)
				{
					int itemId = itemLst[j].ItemID;
					int itemCount = itemLst[j].ItemCount;

					var itemMbl = uiBehaviour.m_ItemTplPool.FetchGameObject(false);

					XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemMbl, itemId, itemCount);

					int jj = itemCnt + j;
					itemMbl.transform.localPosition = new Vector3(uiBehaviour.m_ItemTplPool.TplPos.x + (jj) * uiBehaviour.m_ItemTplPool.TplWidth, uiBehaviour.m_ItemTplPool.TplPos.y);
					var item_go = itemMbl.transform.Find("Icon");

					var icon = item_go.GetComponent<IXUISprite>();
					icon.ID = (ulong)itemId;
					icon.RegisterSpriteClickEventHandler(OnShowTips);
				}
			}

			uiBehaviour.m_ItemTplPool.ActualReturnAll(false);
		}

		/// <summary>
		/// Builds an item from the id stored in the sprite and shows a tooltip that compares it
		/// with what the player has.
		/// </summary>
		private void OnShowTips(IXUISprite spr)
		{
			XItem item = XBagDocument.MakeXItem((int)spr.ID, false);
			XSingleton<UiUtility>.singleton.ShowTooltipDialogWithSearchingCompare(item, spr);
		}

		private void SetupBossStandNode()
		{
			var sugConfig = this._expDoc.GetExpeditionDataByID((int)_doc.CurTopRuneDNExpID);
			var info = _doc.GetCurSelectTopDNListRowData();
			if (sugConfig == null || info == null)
			{
				return;
			}

			// The boss shown is the tab row's DragonNestAvatar, looked up as an entity statistics
			// id.
			uint bossId = (uint)info.DragonNestAvatar;
			// create boss avatar
			CreateAvatar(uiBehaviour.m_BossPostion, bossId);
		}

		/// <summary>
		/// Resolves the boss's PresentID from entity statistics, then its presentation row for the
		/// UI scale. After creating or reusing m_Dummy, it zeroes local position and rotation and
		/// applies the scale evenly on all three axes.
		/// </summary>
		private void CreateAvatar(IUIDummy snapShot, uint bossID)
		{
			XEntityStatistics.RowData bossData = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(bossID);
			XEntityPresentation.RowData presentData = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(bossData.PresentID);
			m_Dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, bossData.PresentID, snapShot, m_Dummy,1f);
			m_Dummy.Scale = presentData.UIAvatarScale;
			m_Dummy.EngineObject.SetLocalPRS(Vector3.zero, true, Quaternion.identity, true, Vector3.one * m_Dummy.Scale);
		}

		/// <summary>
		/// Returns the avatar pool that Alloc3DAvatarPool set up. Callers that draw avatars
		/// afterwards must allocate the pool again, as OnTabClicked does.
		/// </summary>
		private void DeleteAvatar()
		{
			Return3DAvatarPool();
			m_AvatarDummys.Clear();
		}

		/// <summary>
		/// Opens the rank panel and rebuilds one row per rank entry, 83 units apart. Rank is
		/// zero-based. Ranks 0 to 2 show medal sprites N1 to N3, and any other rank shows text, for
		/// example Rank 4 shows "No.5".
		/// </summary>
		public void RefreshRankView()
		{
			if (!uiBehaviour.PassRankObj.activeInHierarchy)
			{
				uiBehaviour.PassRankObj.SetActive(true);
			}

			uiBehaviour.m_itemRankPool.ReturnAll(true);
			uiBehaviour.PanelScrollview.ResetPosition();

            bool IsEmpty = _doc.RankListData == null || _doc.RankListData.Count <= 0;
            uiBehaviour.RankEmptyTips.SetActive(IsEmpty);

			if (_doc.RankListData != null)
			{
				for (int i = 0, iMax = _doc.RankListData.Count; i < iMax; i++)
				{
					var tpl = uiBehaviour.m_itemRankPool.FetchGameObject(false);
                    tpl.transform.localScale = Vector3.one;
					tpl.transform.localPosition = new Vector3(0, -83 * i, 0);

					var data = _doc.RankListData[i];

					var rankSp = tpl.transform.Find("RankImage").GetComponent<IXUISprite>();
					var rank = tpl.transform.Find("Rank").GetComponent<IXUILabel>();

					if (rankSp != null && rank != null)
					{
						rankSp.SetVisible(true);
						rank.SetVisible(false);

						var rankIndex = data.Rank;
						switch (rankIndex)
						{
							case 0:
								rankSp.SetSprite("N1");
								break;
							case 1:
								rankSp.SetSprite("N2");
								break;
							case 2:
								rankSp.SetSprite("N3");
								break;
							default:
								rankSp.SetVisible(false);
								rank.SetVisible(true);
								var rankNm = string.Format("No.{0}", data.Rank + 1);
								rank.SetText(rankNm.ToString());
								break;
						}
					}

					// The Labs children are named "0", "1" and so on. Each child shows one role
					// name, and children past the number of names are hidden.
					int max = tpl.transform.Find("Labs").childCount;
					for (int j = 0, jMax = max; j < jMax; j++)
					{
						var labGo = tpl.transform.Find("Labs/" + j.ToString()).gameObject;
						if (j < data.RoleNames.Count)
						{
							labGo.SetActive(true);

							var lab = labGo.GetComponent<IXUILabelSymbol>();
							if (lab != null)
							{
								lab.InputText = data.RoleNames[j];
							}
						}
						else
						{
							labGo.SetActive(false);
						}

					}

					//Time
					var rankTime = data.time;
					var nmStr = XSingleton<UiUtility>.singleton.TimeFormatSince1970(rankTime, XStringDefineProxy.GetString("TimeFormate"));
					var nm = tpl.transform.Find("Time").GetComponent<IXUILabel>();
					if (nm != null)
					{
						// The time format string marks line breaks as "/n", and they are turned
						// into real newlines here.
						nm.SetText(nmStr.Replace("/n", "\n"));
					}

					//Item
					var item_go = tpl.transform.Find("Item").gameObject;

					List<TopDragonNestRankReward.RowData> rankIdList;
					// Finds the reward tier whose inclusive [min,max] holds the one-based rank.
					// For example, tier [4,10] matches Rank 5, which is player rank 6. Only the
					// tier's first reward is drawn. With no matching tier the item is hidden. With
					// no tiers for the type, the item keeps its earlier state.
					if (XDragonNestDocument.topDNRankDic.TryGetValue(this._doc.CurrTopRuneDNType, out rankIdList))
					{
						if (!item_go.activeSelf)
						{
							item_go.SetActive(true);
						}

						bool bFind = false;
						for (int j = 0, jMax = rankIdList.Count; j < jMax; j++)
						{
							var rankReward = rankIdList[j];

							var rankMin = rankReward.Rank[0];
							var rankMax = rankReward.Rank[1];
							var playerRank = data.Rank + 1;
							if (playerRank >= rankMin && playerRank <= rankMax)
							{
								bFind = true;

								var itemId = rankReward.Reward[0, 0];
								var itemCount = rankReward.Reward[0, 1];
								var itemConf = XBagDocument.GetItemConf(itemId);
								// A missing item config or icon ends the search with bFind already
								// true, so the item stays active without being redrawn.
								if (itemConf == null)
								{
									break;
								}

								XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item_go, itemId, itemCount);

								var icon_go = item_go.transform.Find("Icon");
								var icon = icon_go.GetComponent<IXUISprite>();

								if (icon == null)
								{
									break;
								}

								icon.ID = (ulong)itemId;

								icon.RegisterSpriteClickEventHandler((IXUISprite spr) =>
								{
									XSingleton<UiUtility>.singleton.ShowDetailTooltip((int)spr.ID, spr.gameObject);
								});

								break;
							}
						}

						if (!bFind)
						{
							item_go.SetActive(false);
						}
					}
				}
			}

		}

		private void HelpMainOnClick(IXUISprite sp)
		{
			XCommonHelpTipView.singleton.ShowHelp(XSysDefine.XSys_DragonNest_TopRune);
		}

		private void HelpPOnClick(IXUISprite sp)
		{
			string title = XStringDefineProxy.GetString("topRuneTitle");
			string content = XStringDefineProxy.GetString("topRuneContent");
			XCommonHelpTipView.singleton.ShowHelp(title, content, 40);
		}

		/// <summary>
		/// The first click within the throttle window sends a rank query, and the response is what
		/// fills the list. Clicks during the next second only reopen the panel with the data
		/// already held.
		/// </summary>
		private void OnRankBtnClickedEvent(IXUISprite sp)
		{
			if (needReqRank)
			{
				_doc.SendQueryRankInfoTopRune(0u, true);

				needReqRank = false;

				XSingleton<XTimerMgr>.singleton.KillTimer(this.time_token);
				this.time_token = 0u;
				// OnReqRank kills this timer itself once it fires, so it acts as a one-shot delay.
				this.time_token = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(OnReqRank), null);
			}
			else
			{
				if (!uiBehaviour.PassRankObj.activeInHierarchy)
				{
					uiBehaviour.PassRankObj.SetActive(true);
				}
                bool IsEmpty = _doc.RankListData.Count <= 0;
                uiBehaviour.RankEmptyTips.SetActive(IsEmpty);
			}
		}

		private void OnReqRank(object o = null)
		{
			needReqRank = true;
			XSingleton<XTimerMgr>.singleton.KillTimer(this.time_token);
		}

        private void ClosePassRankObj(IXUISprite sp)
        {
            if (uiBehaviour.PassRankObj.activeInHierarchy)
            {
                uiBehaviour.PassRankObj.SetActive(false);
            }
        }

		/// <summary>
		/// Repeats the tab's lock checks for the currently selected row. A donation request is sent
		/// only when the system is open for the player's level and neither lock applies. Otherwise
		/// a tip is shown.
		/// </summary>
		private void OnDonateBtnClickedEvent(IXUISprite sp)
		{
			var bCanFight = true;
			if (XSingleton<XGameSysMgr>.singleton.GetSystemOpenLevel(XSysDefine.XSys_DragonNest_TopRune) > XSingleton<XAttributeMgr>.singleton.XPlayerData.Level)
			{
				bCanFight = false;
			}
			else
			{
				bool bLocked = false;
				int openLimitType = 0;
				int openLimitCondition = 0;
				// check level and pass limit
				var data = _doc.GetCurSelectTopDNListRowData();
				if (data != null && data.OpenLimit.bufferRef != null)
				{
					openLimitType = data.OpenLimit[0];
					openLimitCondition = data.OpenLimit[1];
					switch (openLimitType)
					{
						case (int)OpenLimitState.LevelLimit:
							bLocked = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < openLimitCondition;
							break;
						case (int)OpenLimitState.FrontTypePassLimit:
							bLocked = !_doc.IsPass(openLimitCondition);
							break;
					}
				}

				// check player level
				ExpeditionTable.RowData expeditionData = this._expDoc.GetExpeditionDataByID(data.DragonNestID);
				bool bLevelLimit = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < expeditionData.RequiredLevel;

				bCanFight = !(bLocked || bLevelLimit);
			}

			if (bCanFight)
			{
				this._doc.SendTopRuneDN(this._doc.CurrTopRuneDNType, XDragonNestDocument.TopRuneReqOp.ReqDonate);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TopDNCanNotDonate"), "fece00");
				return;
			}

		}

		private bool OnCloseBtnClickedEvent(IXUIButton btn)
		{
			SetVisibleWithAnimation(false, null);
			return true;
		}

		/// <summary>
		/// Passes the same three gates as donating: the system open level, the OpenLimit lock and
		/// the expedition level. Only then does it hand the current expedition id to the team
		/// document for matching. It returns false whenever a gate blocks.
		/// </summary>
		private bool OnEnterBtnClickedEvent(IXUIButton btn)
		{
			if (XSingleton<XGameSysMgr>.singleton.GetSystemOpenLevel(XSysDefine.XSys_DragonNest_TopRune) > XSingleton<XAttributeMgr>.singleton.XPlayerData.Level)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ERR_INVFIGHT_ME_LEVEL"), "fece00");
				return false;
			}

			bool bLocked = false;
			int openLimitType = 0;
			int openLimitCondition = 0;
			// check level and pass limit
			var data = _doc.GetCurSelectTopDNListRowData();
			if (data != null && data.OpenLimit.bufferRef != null)
			{
				openLimitType = data.OpenLimit[0];
				openLimitCondition = data.OpenLimit[1];
				switch (openLimitType)
				{
					case (int)OpenLimitState.LevelLimit:
						bLocked = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < openLimitCondition;
						break;
					case (int)OpenLimitState.FrontTypePassLimit:
						bLocked = !_doc.IsPass(openLimitCondition);
						break;
				}
			}

			// check player level
			ExpeditionTable.RowData expeditionData = this._expDoc.GetExpeditionDataByID(data.DragonNestID);
			bool bLevelLimit = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < expeditionData.RequiredLevel;


			if (bLocked || bLevelLimit)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("IS_LOCK"), "fece00");
				return false;
			}

			XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).SetAndMatch((int)_doc.CurTopRuneDNExpID);
			return true;
		}

		private void OnTabLockClicked(IXUISprite sp)
		{
			// The sprite's ID is the nest type set in SetupTabTpl. The tip names the level
			// required and the nest.
			var data = _doc.GetTopDNListRowData((int)sp.ID);
			if (data != null)
			{
				var dnData = _expDoc.GetExpeditionDataByID(data.DragonNestID);
				if (dnData != null)
				{
					XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("UnlockByLevel", dnData.RequiredLevel.ToString(), dnData.DNExpeditionName), "fece00");
				}
			}
		}

		/// <summary>
		/// For a pass-limit lock, the condition value is the preceding nest's type, and the tip
		/// names that nest. Any other limit type only writes a warning log.
		/// </summary>
		private void OnNestLockClicked(IXUISprite sp)
		{
			var data = _doc.GetTopDNListRowData((int)sp.ID);
			if (data != null)
			{
				int openLimitType = 0;
				int openLimitCondition = 0;
				// check level and pass limit
				if (data.OpenLimit.bufferRef != null)
				{
					openLimitType = data.OpenLimit[0];
					openLimitCondition = data.OpenLimit[1];
					switch (openLimitType)
					{
						case (int)OpenLimitState.FrontTypePassLimit:
							var preData = _doc.GetTopDNListRowData(openLimitCondition);
							if (preData != null)
							{
								var preName = _expDoc.GetExpeditionDataByID(preData.DragonNestID).DNExpeditionName;
								XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("UnlockByFinishPreStage", preName), "fece00");
							}
							break;
						default:
							XSingleton<XDebug>.singleton.AddWarningLog("the openLimit key is: " + openLimitType);
							break;

					}

				}
			}
		}


		//切换topRune副本
		private void OnTabClicked(IXUISprite sp)
		{
			// Clicking the tab that is already current does nothing, which also keeps the detail
			// panel and avatar from being rebuilt.
			if (_doc.CurrTopRuneDNType == (int)sp.ID)
			{
				return;
			}
			this._doc.CurrTopRuneDNType = (int)sp.ID;
			// Switching nests restarts first-pass paging from the new current type.
			cacheType = 0;
			this._doc.SetCurTopRuneDNExpId();

			if (selectTabObj != null)
			{
				selectTabObj.transform.Find("BgSelected").gameObject.SetActive(false);
			}

			selectTabObj = sp.gameObject;
			if (selectTabObj != null)
			{
				selectTabObj.transform.Find("BgSelected").gameObject.SetActive(true);
			}

			// The avatar pool is released and allocated again before SetupDetailFrame, because the
			// boss dummy is drawn from it.
			DeleteAvatar();
			Alloc3DAvatarPool("ReddragonDlg");
			this.SetupDetailFrame();
			this._doc.SendQueryRankInfoTopRune(0u, false);

		}


		/// <summary>
		/// The first click after a reset requests CurrTopRuneDNType - 1, and later clicks step
		/// cacheType down by one. For example, with current type 3 the clicks request 2 and then 1.
		/// At index 1 the left arrow hides, and the right arrow is always made visible. A request
		/// is sent only if a row exists for the index.
		/// </summary>
		private void OnLeftSprClicked(IXUISprite sp)
		{
			int index = 0;

			if (cacheType == 0)
			{
				index = this._doc.CurrTopRuneDNType - 1;
				cacheType = index;
			}
			else
			{
				cacheType--;
				index = cacheType;
			}

			if (index == 1)
			{
				uiBehaviour.leftSpr.SetVisible(false);
				uiBehaviour.rightSpr.SetVisible(true);
			}

			if (!uiBehaviour.rightSpr.IsVisible())
			{
				uiBehaviour.rightSpr.SetVisible(true);
			}

			var next = this._doc.GetTopDNListRowData(index);
			if (next == null)
			{
				return;
			}

			this._doc.SendTopRuneDN(index, XDragonNestDocument.TopRuneReqOp.TopFirstPass);
		}


		//switch
		private void OnRightSprClicked(IXUISprite sp)
		{
			int index = 0;

			if (cacheType == 0)
			{
				index = this._doc.CurrTopRuneDNType + 1;
				// On the first step cacheType is set to the index that is sent.
				cacheType = index;
			}
			else
			{
				cacheType++;
				index = cacheType;
			}

			// Mirrors the left arrow. The right arrow hides once the index reaches the static
			// list's count. For example, with 5 nests and current type 4, the first click requests
			// 5 and hides the arrow.
			if (XDragonNestDocument.topDNList != null && index >= XDragonNestDocument.topDNList.Count)
			{
				uiBehaviour.leftSpr.SetVisible(true);
				uiBehaviour.rightSpr.SetVisible(false);
			}

			if (!uiBehaviour.leftSpr.IsVisible())
			{
				uiBehaviour.leftSpr.SetVisible(true);
			}

			var next = this._doc.GetTopDNListRowData(index);
			if (next == null)
			{
				return;
			}

			this._doc.SendTopRuneDN(index, XDragonNestDocument.TopRuneReqOp.TopFirstPass);
		}

		/// <summary>
		/// Opening the panel resets paging, so the arrows count from the current nest. It requests
		/// first-pass data for that nest.
		/// </summary>
		private void OpenFirstPassPanel(IXUISprite sp)
		{
			if (!uiBehaviour.FirstPassObj.activeInHierarchy)
			{
				uiBehaviour.FirstPassObj.SetActive(true);
			}
			cacheType = 0;

			_doc.SendTopRuneDN(this._doc.CurrTopRuneDNType, XDragonNestDocument.TopRuneReqOp.TopFirstPass);
		}

		private void CloseFirstPassRankObj(IXUISprite sp)
		{
			if (uiBehaviour.FirstPassObj.activeInHierarchy)
			{
				uiBehaviour.FirstPassObj.SetActive(false);
			}
		}

		/// <summary>
		/// With no heroes, the panel falls back to the empty state. Up to 4 heroes use the
		/// four-slot layout and 5 or 6 use the six-slot layout. With more than 6, the title is set
		/// but nothing is drawn. Each hero template is parented under layout slot i, and a lone
		/// hero moves its slot to x 90.
		/// </summary>
		public void FillAvata()
		{
			if (_doc.heroInfos == null || _doc.heroInfos.Count == 0)
			{
				SetDefault();
				return;
			}

			FillTopLab();

			List<GameObject> arr = null;

			uiBehaviour.emptyLb.SetVisible(false);

			if (_doc.heroInfos.Count <= 4)
			{
				uiBehaviour.m_fourPos.SetActive(true);
				uiBehaviour.m_sixPos.SetActive(false);
				arr = uiBehaviour.m_fourList;
			}
			else if (_doc.heroInfos.Count <= 6)
			{
				uiBehaviour.m_fourPos.SetActive(false);
				uiBehaviour.m_sixPos.SetActive(true);
				arr = uiBehaviour.m_sixList;
			}

			if (arr == null)
			{
				return;
			}

			uiBehaviour.m_ItemPool.ReturnAll(false);
			for (int i = 0; i < _doc.heroInfos.Count; i++)
			{
				var data = _doc.heroInfos[i];

				var tpl = uiBehaviour.m_ItemPool.FetchGameObject(false);
				tpl.transform.parent = arr[i].transform;

				if (_doc.heroInfos.Count == 1)
				{
					arr[i].transform.localPosition = new Vector3(90, 0, 0);
				}

				tpl.transform.localScale = Vector3.one;
				tpl.transform.localPosition = Vector3.zero;

				tpl.transform.Find("Name/Lab").GetComponent<IXUILabel>().SetText(data.unitName);
				var icon = tpl.transform.Find("Name/Icon").GetComponent<IXUISprite>();

				// The profession icon uses the last decimal digit of unitType. For example, 23
				// gives profession 3.
				ProfSkillTable.RowData profData = XSingleton<XProfessionSkillMgr>.singleton.GetByProfID((int)data.unitType % 10);
				if (profData != null)
				{
					icon.SetSprite(profData.ProfIcon, profData.ProIconAtlas, false, false);
				}

				tpl.transform.Find("GuildName/Lab").GetComponent<IXUILabel>().SetText(
					(data.outlook != null && data.outlook.guild != null) ? data.outlook.guild.name : string.Empty);
				icon = tpl.transform.Find("GuildName/Icon").GetComponent<IXUISprite>();
				// The guild icon sprite name is "ghicon_" followed by the guild's icon number.
				// Without guild data, both the guild name and the icon are set to empty strings.
				icon.SetSprite((data.outlook != null && data.outlook.guild != null ? XSingleton<XCommon>.singleton.StringCombine("ghicon_", (data.outlook.guild.icon).ToString()) : string.Empty));

				uiBehaviour.m_Snapshots[i] = tpl.transform.Find("Snapshot").GetComponent<IUIDummy>();

				icon = tpl.transform.Find("Box").GetComponent<IXUISprite>();
				icon.ID = data.uID;
				icon.RegisterSpriteClickEventHandler(this.OnClickavata);
			}

			// Snapshot slots past the hero count are nulled so RefreshAvataData skips them.
			for (int i = _doc.heroInfos.Count, iMax = uiBehaviour.m_Snapshots.Length; i < iMax; i++)
			{
				uiBehaviour.m_Snapshots[i] = null;
			}

			RefreshAvataData();
		}

		private void SetDefault()
		{
			uiBehaviour.firstPassTeamTitleLb.SetText(string.Empty);
			uiBehaviour.m_fourPos.SetActive(false);
			uiBehaviour.m_sixPos.SetActive(false);
			uiBehaviour.emptyLb.SetVisible(true);
		}

		/// <summary>
		/// The title combines the first rank entry's time with the nest name label's current text.
		/// Without rank data the title is left as it was.
		/// </summary>
		private void FillTopLab()
		{
			if (_doc.RankListData != null && _doc.RankListData.Count > 0)
			{
				var rankTime = _doc.RankListData[0].time;
				var str = XSingleton<UiUtility>.singleton.TimeFormatSince1970(rankTime, XStringDefineProxy.GetString("FirstPassTeamTime"));

				//add the NestName to the FirstPass Time
				str = XSingleton<XCommon>.singleton.StringCombine(str, uiBehaviour.m_NestName.GetText());
				uiBehaviour.firstPassTeamTitleLb.SetText(str);
			}
		}

		/// <summary>
		/// Draws at most FirstPassDocument.MaxAvata role dummies. Each slot's previous dummy is
		/// passed in for reuse, and slots without a snapshot are skipped.
		/// </summary>
		private void RefreshAvataData()
		{
			for (int i = 0; i < _doc.heroInfos.Count && i < FirstPassDocument.MaxAvata; i++)
			{
				if (uiBehaviour.m_Snapshots[i] != null)
				{
					uiBehaviour.m_dummys[i] = XSingleton<X3DAvatarMgr>.singleton.CreateCommonRoleDummy(m_dummPool, _doc.heroInfos[i], uiBehaviour.m_Snapshots[i], uiBehaviour.m_dummys[i]);
				}
			}
		}

		private void OnClickavata(IXUISprite sp)
		{
			if (sp == null)
			{
				return;
			}

			// The box sprite's ID is the hero's uID, set in FillAvata, and it is used to request
			// that character's menu.
			XCharacterCommonMenuDocument.ReqCharacterMenuInfo(sp.ID);
		}

		/// <summary>
		/// Snapshot of the document's nest list taken by SetupTabFrame. DoTabInit reads it over
		/// several frames.
		/// </summary>
		private List<TopDragonNestList.RowData> topDNList;

	}
}
