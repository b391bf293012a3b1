/*
 * Drives a lottery panel with three jobs: listing the pools the player may draw from, showing the
 * price of one and ten draws, and playing back draw results. Init looks up the UI objects and
 * fills the twelve tab slots. Each OnShow then runs ShowTabs, which picks the first eligible pool
 * into _curGachaEnum and _curGachaTableData. Next it queries that pool's info and runs
 * RefreshMiniUI. That shared pool state is later read by pricing, cooldown, draw, drop-list and
 * probability handlers, and OnTabClick replaces it. Results appear one by one on timers in a
 * five-column pooled grid, and the OK button is held back until the last result has appeared.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using UILib;
using XMainClient.UI;

namespace XMainClient
{
	class GameMallGachaHandler : DlgHandlerBase
	{
		/// <summary>
		/// Selects which pool Label is listed: ShowTabs only shows rows whose Label equals this
		/// value, so derived handlers can override it to show a different set of pools.
		/// </summary>
		protected virtual int typeID()
		{
			return 0;
		}
        /// <summary>
        /// Registers this handler as the document's HandleView before building the UI. It also
        /// clears the scrolled-down flag so the arrows start in the up state.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            _doc = XDocuments.GetSpecificDocument<XGachaDocument>(XGachaDocument.uuID);
            _doc.HandleView = this;
            m_tabstatedown = false;
            InitUI();
        }

        /// <summary>
        /// UI asset path this handler reports to its base class.
        /// </summary>
        protected override string FileName
        {
            get
            {
                return "GameSystem/GachaFame";
            }
        }

        /// <summary>
        /// Caches every widget this handler uses. It must run before ShowTabs, since it fills
        /// m_TabList in display order: slots 0 to 3 from Part01, 4 to 7 from Part02 and 8 to 11
        /// from Part03.
        /// </summary>
        private void InitUI()
        {
            _gachagiftwindowsPanel = transform.Find("GiftWindow").gameObject;
            _gachagiftwindowsPanel.SetActive(false);
            m_CustomerService = transform.Find("CustomerService").GetComponent("XUIButton") as IXUIButton;
            Container = transform.Find("List/Container").gameObject;
            InitContainer = transform.Find("List/InitPosion").gameObject;
            m_black = transform.Find("List/black").gameObject;
            m_tips = transform.Find("Button/Sprite").GetComponent("XUISprite") as IXUISprite;
            m_arrowup = transform.Find("List/Container/arrow_up").GetComponent("XUISprite") as IXUISprite;
            m_arrowdown = transform.Find("List/Container/arrow_down").GetComponent("XUISprite") as IXUISprite;
            // The arrow IDs 1 and 2 are how OnArrowClick tells the two arrows apart, since both
            // share one click handler.
            m_arrowup.ID = (ulong)(byte)1;
            m_arrowdown.ID = (ulong)(byte)2;
            m_tweenarrow = transform.Find("List/Container").GetComponent("XUIPlayTween") as IXUITweenTool;
            m_tweenlist_2 = transform.Find("List/ScrollView/Part02").GetComponent("XUIPlayTween") as IXUITweenTool;
            m_DropBtn = transform.Find("Button/ShopBtn").GetComponent("XUIButton") as IXUIButton;
            m_OnceBtn = transform.Find("Button/once").GetComponent("XUISprite") as IXUISprite;
            m_TenBtn  = transform.Find("Button/ten").GetComponent("XUISprite") as IXUISprite;
            m_OncePrice = transform.Find("Button/once/price/num").GetComponent("XUILabelSymbol")as IXUILabelSymbol;
            m_TenPrice = transform.Find("Button/ten/price/num").GetComponent("XUILabelSymbol") as IXUILabelSymbol;
            m_BgTexture = transform.Find("MainBanner").GetComponent("XUITexture") as IXUITexture;
            m_TipsLabel = transform.Find("Button/Tip").GetComponent("XUILabel") as IXUILabel;

            m_ResultFrame = transform.Find("ResultFrame");
            Transform ResultTpl = transform.transform.Find("ResultFrame/ResultTpl");
            m_ResultPool.SetupPool(ResultTpl.parent.gameObject, ResultTpl.gameObject, 10, false);

            m_OkButton = transform.transform.Find("ResultFrame/OkButton").GetComponent("XUIButton") as IXUIButton;
            m_OkButtonTween = transform.transform.Find("ResultFrame/OkButton").GetComponent("XUIPlayTween") as IXUITweenTool;
            m_Block = transform.transform.Find("ResultFrame/Block").gameObject;
            m_GachaOnePos = transform.transform.Find("ResultFrame/OnePos").localPosition;
            m_GachaTenPos = transform.transform.Find("ResultFrame/TenPos").localPosition; 
            m_tenicon = transform.Find("Button/TIP").GetComponent("XUISprite") as IXUISprite;
            m_tentips = transform.Find("Button/Tip").GetComponent("XUILabel") as IXUILabel;
            m_oncetips = transform.Find("Button/Tip2").GetComponent("XUILabelSymbol") as IXUILabelSymbol;
            m_ResultTitle = transform.Find("ResultFrame/line/t").GetComponent("XUILabel") as IXUILabel;
            m_black.SetActive(false);
            // Button IDs carry the query type, and OnGachaClicked casts sp.ID straight back to
            // GachaQueryType to decide between a direct send and a confirm dialog.
            m_OnceBtn.ID = (ulong)XFastEnumIntEqualityComparer<GachaQueryType>.ToInt(GachaQueryType.GachaLotteryOne);
            m_TenBtn .ID = (ulong)XFastEnumIntEqualityComparer<GachaQueryType>.ToInt(GachaQueryType.GachaLotteryTen);

            DlgHandlerBase.EnsureCreate(ref _itemListHandler, _gachagiftwindowsPanel, this, false);

            m_TabList.Clear();
            for (int i = 1; i <= 4; i++)
            {
                GameObject tab = transform.Find("List/Part01/0" + i).gameObject;
                m_TabList.Add(tab);
            }
            for (int i = 1; i <= 4; i++)
            {
                GameObject tab = transform.Find("List/ScrollView/Part02/0" + i).gameObject;
                m_TabList.Add(tab);
            }
            for (int i = 1; i <= 4; i++)
            {
                GameObject tab = transform.Find("List/ScrollView/Part03/0" + i).gameObject;
                m_TabList.Add(tab);
            }
        }
       
        /// <summary>
        /// Fills tab slots in table order with pools that pass three checks: the player level falls
        /// within OpenLevel[0]..OpenLevel[1] inclusive, the Label matches typeID(), and the time
        /// window check succeeds. The counter j is both the next free slot and the number of
        /// visible tabs. For example, six matching pools light slots 0 to 5, hide slots 6 to 11 and
        /// show the arrows, because more than four tabs exist.
        /// </summary>
        private void ShowTabs()
        {
            GameObject tabtempinfo;
            int j = 0;
            // Stops once all slots are used, so pools beyond the slot count are never shown.
            for (int x = 0; x < _doc.GachaConfig.Table.Length && j < m_TabList.Count; x++)
            {

                XUtliPoolLib.GachaTable.RowData data = _doc.GachaConfig.Table[x];
                if (XSingleton<XAttributeMgr>.singleton.XPlayerData.Level >= data.OpenLevel[0] && XSingleton<XAttributeMgr>.singleton.XPlayerData.Level <= data.OpenLevel[1])
                {
                    if ((int)data.Label == typeID())
                    {
                            // The time window only applies when showtype is 2 and both time arrays
                            // are present and non-empty. Otherwise the pool is listed without a
                            // time check.
                            if (data.showtype != 2 || data.begintime == null || data.begintime.Length == 0 || data.endtime == null || data.endtime.Length == 0 || CheckTime(data))
                            {
                                tabtempinfo = m_TabList[j];
                                tabtempinfo.SetActive(true);
                                // The first visible pool becomes the selected one. The old
                                // selection's highlight is removed first so that only one tab
                                // looks selected.
                                if (j == 0)
                                {
                                    if (m_selecttabs != null)
                                    {
                                        m_selecttabs.transform.Find("selectLight").gameObject.SetActive(false);
                                        m_selecttabs.transform.Find("Black").gameObject.SetActive(true);
                                    }
                                    m_selecttabs = tabtempinfo;
                                    (tabtempinfo.transform.Find("selectLight").GetComponent("XUISprite") as IXUISprite).SetVisible(true);
                                    tabtempinfo.transform.Find("Black").gameObject.SetActive(false);
                                    _curGachaEnum = data.GachaType;
                                    _curGachaTableData = _doc.GetGachaTableByType(_curGachaEnum);
                                    m_BgTexture.SetTexturePath("atlas/UI/common/Pic/" + data.Banner);
                                }
                                else
                                {
                                    tabtempinfo.transform.Find("Black").gameObject.SetActive(true);
                                }
                                IXUITexture tmpTex = (tabtempinfo.transform.Find("MinBanner").GetComponent("XUITexture") as IXUITexture);
                                tabtempinfo.transform.Find("NoBanner").gameObject.SetActive(false);

                                // The pool type is stored on the mini banner so OnTabClick can
                                // recover which pool was clicked.
                                tmpTex.ID = (ulong)data.GachaType;
                                InitTabInfo(tabtempinfo, data.MiniBanner);
                                tmpTex.RegisterLabelClickEventHandler(new TextureClickEventHandler(OnTabClick));
                                ++j;
                            }
                    }
                }
              
            }
            // Four or fewer tabs fit without scrolling, so both arrows hide. With more, the
            // visible arrow follows m_tabstatedown so it matches the current scroll position.
            if (j <= 4)
            {
                m_arrowup.SetVisible(false);
                m_arrowdown.SetVisible(false);
            }
            else
            {
                m_arrowup.SetVisible(m_tabstatedown);
                m_arrowdown.SetVisible(!m_tabstatedown);
            }
            for (int k = j; k < m_TabList.Count; ++k)
            {
                m_TabList[k].SetActive(false);
            }
        }
        /// <summary>
        /// Each time array is read as year, month, day and hour, with minutes and seconds set to
        /// zero, and both ends count as inside the window. Arrays that do not have exactly four
        /// entries make the check fail, which hides the tab.
        /// </summary>
        private bool CheckTime(XUtliPoolLib.GachaTable.RowData data)
        {
            DateTime tmp = XSingleton<UiUtility>.singleton.TimeNow(XSingleton<XServerTimeMgr>.singleton.GetServerTimeNum(), true);
            if (data.begintime.Length != 4 || data.endtime.Length != 4)
            {
                return false;
            }
            DateTime begindayTime = new DateTime(data.begintime[0], data.begintime[1], data.begintime[2], data.begintime[3], 0, 0);
            DateTime enddayTime = new DateTime(data.endtime[0], data.endtime[1], data.endtime[2], data.endtime[3], 0, 0);
            if (begindayTime <= tmp && tmp <= enddayTime)
            {
                return true;
            }
            return false;
        }
        private void InitTabInfo(GameObject go, string Banner = "")
        {
            (go.transform.Find("MinBanner").GetComponent("XUITexture") as IXUITexture).SetTexturePath("atlas/UI/common/Pic/" + Banner);
        }
		/// <summary>
		/// The clicked texture's parent is the tab object. The selection visuals move from the old
		/// tab to it, the pool state is replaced, and the document is asked for the new pool's
		/// info.
		/// </summary>
		private void OnTabClick(IXUITexture tex)
		{
            _curGachaEnum = (uint)tex.ID;
            _curGachaTableData = _doc.GetGachaTableByType(_curGachaEnum);
            GameObject tabtempinfo = tex.gameObject.transform.parent.gameObject;
            (m_selecttabs.transform.Find("selectLight").GetComponent("XUISprite") as IXUISprite).SetVisible(false);
            (m_selecttabs.transform.Find("Black").GetComponent("XUISprite") as IXUISprite).SetVisible(true);
            m_selecttabs = tabtempinfo;
            (tabtempinfo.transform.Find("selectLight").GetComponent("XUISprite") as IXUISprite).SetVisible(true);
            (tabtempinfo.transform.Find("Black").GetComponent("XUISprite") as IXUISprite).SetVisible(false);
            _doc.QueryGachaInfo(_curGachaEnum);
        }
		/// <summary>
		/// The one-draw and ten-draw buttons share OnGachaClicked, and the two arrows share
		/// OnArrowClick. Each handler tells its sources apart by the ID set in InitUI.
		/// </summary>
		public override void RegisterEvent ()
		{
			base.RegisterEvent ();
            m_OnceBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnGachaClicked));
            m_TenBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnGachaClicked));
            m_OkButton.RegisterClickEventHandler(new ButtonClickEventHandler(OnOkButtonClicked));
            m_DropBtn.RegisterClickEventHandler(new ButtonClickEventHandler(OnDropFastionClicked));
            m_arrowdown.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnArrowClick));
            m_arrowup.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnArrowClick));
            m_CustomerService.RegisterClickEventHandler(new ButtonClickEventHandler(OnCustomClick));
            m_tips.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnShowProbabilityClick));
        }
        /// <summary>
        /// IDs other than 1 or 2 are ignored.
        /// </summary>
        private void OnArrowClick(IXUISprite sp)
        {
            if(sp.ID == 1)
            {
                m_tabstatedown = false;
                arrowup();
            }
            else if (sp.ID == 2)
            {
                m_tabstatedown = true;
                arrowdown();
            }
        }
        /// <summary>
        /// Resets both tweens and snaps the container back to the stored initial position, so the
        /// list returns to its top state without animating.
        /// </summary>
        private void arrowup()
        {
            m_tweenarrow.ResetTween(true);
            Container.gameObject.transform.localPosition = InitContainer.gameObject.transform.localPosition;
            m_tweenlist_2.ResetTween(true);
            m_arrowup.SetVisible(false);
            m_arrowdown.SetVisible(true);
            m_black.SetActive(false);
        }
        /// <summary>
        /// Plays both tweens in reverse, as the -1 direction indicates, to show the lower tab rows.
        /// The black overlay is turned on while scrolled down.
        /// </summary>
        private void arrowdown()
        {
            m_tweenarrow.PlayTween(true, -1f);
            m_tweenlist_2.PlayTween(true, -1f);
            m_arrowup.SetVisible(true);
            m_arrowdown.SetVisible(false);
            m_black.SetActive(true);
        }
		protected override void OnShow ()
		{
			base.OnShow ();
            m_ResultFrame.gameObject.SetActive(false);
            _doc.ShowGachaResultFrame = false;
            // ShowTabs sets _curGachaEnum to the first visible pool, and the query then asks for
            // that pool.
            ShowTabs();
            _doc.QueryGachaInfo(_curGachaEnum);
            RefreshUi();
		}
        /// <summary>
        /// Clears the result frame and the document's frame flag. If the list was scrolled down, it
        /// is scrolled back up so the next show starts from the top.
        /// </summary>
        protected override void OnHide()
        {
            base.OnHide();
            _doc.ShowGachaResultFrame = false;
            m_ResultFrame.gameObject.SetActive(false);
            if (m_tabstatedown)
            {
                arrowup();
                m_tabstatedown = false;
            }
        }
		/// <summary>
		/// Drops the selected tab reference so ShowTabs does not try to deselect an object from an
		/// unloaded panel.
		/// </summary>
		public override void OnUnload ()
		{
			base.OnUnload ();
            DlgHandlerBase.EnsureUnload(ref _itemListHandler);
            m_selecttabs = null;
		}
        public void Refresh()
        {

        }
        public void RefreshUi()
        {
            RefreshMiniUI();
        }
       
        /// <summary>
        /// Clearing the countdown first stops a previous pool's cooldown from ticking on after a
        /// switch. Each cost table lists alternatives in order. The first row the player can afford
        /// is shown, or the last row if none is affordable.
        /// </summary>
        private void RefreshMiniUI()
        {
            m_AutoRefreshTimeET.LeftTime = 0;
            m_AutoRefresh = false;
            if (_curGachaTableData != null)
            {
                m_OnceBtn.ID = (ulong)XFastEnumIntEqualityComparer<GachaQueryType>.ToInt(GachaQueryType.GachaLotteryOne);
                m_BgTexture.SetTexturePath("atlas/UI/common/Pic/" + _curGachaTableData.Banner);
                bool isticket = false;
                // Example: rows are a ticket with need 1, then a currency with need 300. With one
                // ticket, row 0 is shown, isticket is set and the tip shows how many tickets are
                // held. With no tickets, the last row is shown whatever the balance, and the tip
                // is hidden.
                for (int i = 0; i < _curGachaTableData.GachaCostOne.Count; i++)
                {
                    uint itemID = _curGachaTableData.GachaCostOne[i, 0];
                    uint needcount = _curGachaTableData.GachaCostOne[i, 1];
                    int hadCount = (int)XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemCount((int)itemID);
                    if (i == _curGachaTableData.GachaCostOne.Count - 1 || needcount <= hadCount)
                    {
                        m_OncePrice.InputText = XLabelSymbolHelper.FormatCostWithIconBlank((int)needcount, (ItemEnum)(int)itemID);
                        if(i == _curGachaTableData.GachaCostOne.Count - 1)
                        {
                            m_oncetips.SetVisible(false);
                        }else
                        {
                            isticket = true;
                            m_oncetips.SetVisible(true);
                            m_oncetips.InputText = string.Format(XStringDefineProxy.GetString("GachaOnceTips"), XLabelSymbolHelper.FormatSmallIcon((int)itemID), needcount, hadCount);
                        }
                        break;
                    }
                }
                // The same selection is made for ten draws, and the chosen row is saved in
                // _curTenCostTypeIndex so the confirm dialog quotes the same cost.
                for (int i = 0; i < _curGachaTableData.GachaCostTen.Count; i++)
                {
                    uint itemID = _curGachaTableData.GachaCostTen[i, 0];
                    uint needcount = _curGachaTableData.GachaCostTen[i, 1];
                    int hadCount = (int)XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemCount((int)itemID);
                    if (i == _curGachaTableData.GachaCostTen.Count - 1 || needcount <= hadCount)
                    {
                        m_TenPrice.InputText = XLabelSymbolHelper.FormatCostWithIconBlank((int)needcount, (ItemEnum)(int)itemID);
                        _curTenCostTypeIndex = i;
                        break;
                    }
                }

                m_tenicon.SetSprite(_curGachaTableData.TenIcon);
                RefreshFreeTimes(isticket);
            }
        }
        
        /// <summary>
        /// While a cooldown is running, every update recomputes the remaining time and the tip
        /// text.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();
            if (m_AutoRefresh)
                UpdateLeftTime();
        }
        /// <summary>
        /// Shows one of three states from last_start_cd_time. A positive value starts a countdown,
        /// unless a ticket price is already shown, in which case the ticket price is kept. Zero
        /// shows the draw as free and switches the one-draw button to the cooldown query type. Any
        /// other value sets the plain one-draw type.
        /// </summary>
        private void RefreshFreeTimes(bool isticket = false)
        {
            TALNEVEX.GachaTypeInfo gachatypeinfo = _doc.QueryGachaDataByType(_curGachaEnum);
            if (gachatypeinfo == null)
            {
                return;
            }
            if (gachatypeinfo.last_start_cd_time > 0)
            {
                if (isticket) return;
                m_AutoRefreshTimeET.LeftTime = gachatypeinfo.last_start_cd_time;
                UpdateLeftTime();
            }
            else if (gachatypeinfo.last_start_cd_time == 0)
            {
                //显示免费
                m_oncetips.SetVisible(false);
                m_OncePrice.InputText = XStringDefineProxy.GetString("GaCha_Free");
                m_OnceBtn.ID = (ulong)XFastEnumIntEqualityComparer<GachaQueryType>.ToInt(GachaQueryType.GachaLotteryCD); 
            }
            else
            {
                m_OnceBtn.ID = (ulong)XFastEnumIntEqualityComparer<GachaQueryType>.ToInt(GachaQueryType.GachaLotteryOne);
            }
        }
        /// <summary>
        /// While time remains, m_AutoRefresh stays set so OnUpdate keeps calling back, and the tip
        /// shows the formatted time left. Once it reaches zero, it switches to the same free state
        /// that RefreshFreeTimes uses for zero and stops the updates.
        /// </summary>
        private void UpdateLeftTime()
        {
            m_AutoRefreshTimeET.Update();
            if (m_AutoRefreshTimeET.LeftTime > 0)
            {
                m_AutoRefresh = true;
                m_oncetips.SetVisible(true);
                m_oncetips.InputText = string.Format(XStringDefineProxy.GetString("GaCha_CD_Tips"),
                    XSingleton<UiUtility>.singleton.TimeFormatString((int)m_AutoRefreshTimeET.LeftTime, 2, 3, 4));
                
            }
            else
            {
                m_AutoRefresh = false;
                m_oncetips.SetVisible(false);
                m_OncePrice.InputText = XStringDefineProxy.GetString("GaCha_Free");
                m_OnceBtn.ID = (ulong)XFastEnumIntEqualityComparer<GachaQueryType>.ToInt(GachaQueryType.GachaLotteryCD);
            }
        }
        /// <summary>
        /// Nothing happens until a pool has been selected.
        /// </summary>
        private void OnShowProbabilityClick(IXUISprite sp)
        {
            if (_curGachaTableData != null)
            {
                UICommon.DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XStringDefineProxy.GetString("X_Gacha_Probability_Title"),
                    XStringDefineProxy.GetString(_curGachaTableData.GachaProbabilityName), 40);
            }
        }
        /// <summary>
        /// Single draws, including the free cooldown type, are sent at once. Ten draws first open a
        /// confirm dialog showing the cost row chosen in RefreshMiniUI.
        /// </summary>
        private void OnGachaClicked(IXUISprite sp)
		{
            GachaQueryType GachaType = (GachaQueryType)(int)sp.ID;
            bool ismodal = false;
            if (GachaType == GachaQueryType.GachaLotteryTen)
                ismodal = true;
            if (!ismodal)
            {
                _doc.SendGaChaRpc(_curGachaEnum, GachaType);
            }
            else
            {
                if (_curGachaTableData != null)
                {
                    XSingleton<UiUtility>.singleton.ShowModalDialog(string.Format(XStringDefineProxy.GetString("GachaLotteryrDialog"),
                           XLabelSymbolHelper.FormatCostWithIconBlank((int)_curGachaTableData.GachaCostTen[_curTenCostTypeIndex, 1],
                           (ItemEnum)(int)_curGachaTableData.GachaCostTen[_curTenCostTypeIndex, 0])), new ButtonClickEventHandler(OnModalGachaClicked));
                    // Copies the query type onto the dialog's OK button so OnModalGachaClicked can
                    // read it back from btn.ID.
                    UICommon.DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.uiBehaviour.m_OKButton.ID = sp.ID;
                }
            }
        }
        /// <summary>
        /// Sends the draw for the pool selected when the dialog was confirmed, then closes the
        /// dialog.
        /// </summary>
        private bool OnModalGachaClicked(IXUIButton btn)
        {
            _doc.SendGaChaRpc(_curGachaEnum, (GachaQueryType)(int)(btn.ID));
            UICommon.DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false);
            return true;
        }
        /// <summary>
        /// Closes the result frame, then opens the share view, but only when the share document
        /// holds a lucky-draw background with a nonzero sprite that ExistSpriteID accepts.
        /// </summary>
        public bool OnOkButtonClicked(IXUIButton btn)
		{
            ShowGachaFrame();
            XScreenShotShareDocument mDocShotShareDoc = XDocuments.GetSpecificDocument<XScreenShotShareDocument>(XScreenShotShareDocument.uuID);
            if(mDocShotShareDoc.CurShareBgType == ShareBgType.LuckyGacha && mDocShotShareDoc.SpriteID != 0 && mDocShotShareDoc.ExistSpriteID())
            {
                XSingleton<PDatabase>.singleton.shareCallbackType = ShareCallBackType.ShareGachRandom;
                UICommon.DlgBase<DungeonShareView, DungeonShareBehavior>.singleton.SetVisibleWithAnimation(true);
            }
            return true;
		}
		/// <summary>
		/// Closes the result frame, shows the access tips for the current pool and clears the share
		/// sprite ID so a later OK press does not open sharing.
		/// </summary>
		public bool OnBQButtonClicked(IXUIButton btn)
		{
            ShowGachaFrame();
            if (_curGachaTableData != null)
                XSingleton<UiUtility>.singleton.ShowGachaAcessTips(_curGachaTableData.BQID);
            XDocuments.GetSpecificDocument<XScreenShotShareDocument>(XScreenShotShareDocument.uuID).SpriteID = 0;
			return true;
		}
        /// <summary>
        /// Keeps the document's ShowGachaResultFrame flag in step with the frame's visibility, as
        /// ShowResultFrame, OnShow and OnHide do.
        /// </summary>
        public void ShowGachaFrame()
        {
            m_ResultFrame.gameObject.SetActive(false);
            _doc.ShowGachaResultFrame = false;
            ClearAllFx();
        }
		public void ShowResultFrame()
		{
            m_ResultFrame.gameObject.SetActive(true);
            _doc.ShowGachaResultFrame = true;
			RefreshResultFrame();
		}
		/// <summary>
		/// Returns all pooled result objects and then schedules one SetupItem call per result, 0.3
		/// seconds apart. The OK button is scheduled 0.3 seconds after the last result. For ten
		/// results, items appear at 0 to 2.7 seconds and the button at 3.3 seconds. The block stays
		/// active until then.
		/// </summary>
		private void RefreshResultFrame()
		{
            m_Block.SetActive(true);
            m_ResultPool.ReturnAll();
            m_ResultList.Clear();
            if (_doc.CachedGachaResult.Count == 1)
                m_ResultTitle.SetText(XStringDefineProxy.GetString("X_UI_GachaFame_Result_Title_One"));
            else
                m_ResultTitle.SetText(XStringDefineProxy.GetString("X_UI_GachaFame_Result_Title_Ten"));
			for (int i = 0; i < _doc.CachedGachaResult.Count; i++)
			{
				XSingleton<XTimerMgr>.singleton.SetTimer(i * 0.3f, new XTimerMgr.ElapsedEventHandler(SetupItem), i);
			}
            // The button starts transparent, and ShowOkButton's tween brings it back.
            m_OkButton.SetAlpha(0f);
            XSingleton<XTimerMgr>.singleton.SetTimer(_doc.CachedGachaResult.Count * 0.3f + 0.3f, new XTimerMgr.ElapsedEventHandler(ShowOkButton), null);
		}
        
        /// <summary>
        /// Timers may fire after the panel has closed, so nothing is drawn while it is hidden. The
        /// result index picks the cell from the base position of the one-item or ten-item layout.
        /// </summary>
        private void SetupItem(object o)
        {
            if (!IsVisible())
                return;
            int index = (int)o;
            Vector3 a_v3_pos = _doc.CachedGachaResult.Count == 1 ? m_GachaOnePos : m_GachaTenPos;
            GameObject resultObj = m_ResultPool.FetchGameObject(false);
            m_ResultList.Add(resultObj);
            IXUITweenTool tweenComp = resultObj.GetComponent("XUIPlayTween") as IXUITweenTool;
            GameObject item = resultObj.transform.Find("ItemTpl").gameObject;
            IXUISprite icon = item.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
            XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, (int)_doc.CachedGachaResult[index].itemID,
                (int)_doc.CachedGachaResult[index].itemCount,
                false);
            Transform Fx = resultObj.transform.Find("Fx");
            icon.ID = (ulong)_doc.CachedGachaResult[index].itemID;
            // Bound and unbound items get different click handlers, so the item tip reflects the
            // bind state.
            if (_doc.CachedGachaResult[index].isbind)
            {
                icon.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnBindItemClick));
            }
            else
            {
                icon.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
            }
            XBagDocument.GetItemConf((int)_doc.CachedGachaResult[index].itemID);
            // Lays results out in rows of five. Index 7 gives column 2 and row 1, so x is base.x +
            // 2 × TplWidth and y is base.y − 1 × TplHeight.
            resultObj.transform.localPosition = new Vector3(a_v3_pos.x + index % 5 * m_ResultPool.TplWidth, a_v3_pos.y - index / 5 * m_ResultPool.TplHeight);
            tweenComp.ResetTween(true);
            tweenComp.PlayTween(true);
            XSingleton<XAudioMgr>.singleton.PlayUISound("Audio/UI/UI_Appear_NormalLoot", true);
        }
        /// <summary>
        /// Lifts the input block and plays the OK button's appear tween once every result has been
        /// placed, unless the panel has been hidden.
        /// </summary>
        private void ShowOkButton(object o)
		{
            if (!IsVisible())
                return;
            m_Block.SetActive(false);
            m_OkButtonTween.ResetTween(true);
            m_OkButtonTween.PlayTween(true);  
        }
        /// <summary>
        /// Opens the drop list for the current pool in the item list handler, using the document's
        /// quality check.
        /// </summary>
        private bool OnDropFastionClicked(IXUIButton btn)
        {
            _itemListHandler.ShowHandleItemList(_doc.ShowDropList(_curGachaEnum), _doc.CheckQuality);
            return true;
        }
        private bool OnCustomClick(IXUIButton btn)
        {
            XSingleton<XLoginDocument>.singleton.RequestCustomerService();
            return true; 
        }
        /// <summary>
        /// Each effect is destroyed through the document before the list is emptied, so no entry is
        /// left pointing at a destroyed effect.
        /// </summary>
        private void ClearAllFx()
        {
            for (int i = 0; i < m_FxList.Count; ++i)
            {
                _doc.DestroyFx(m_FxList[i]);
            }
            m_FxList.Clear();
        }

        private Dictionary<uint, IXUICheckBox> m_checkBoxDic = new Dictionary<uint, IXUICheckBox>();
        private XUIPool m_ResultPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        /// <summary>
        /// Effects removed by ClearAllFx whenever the result frame closes.
        /// </summary>
        private List<XFx> m_FxList = new List<XFx>();
        /// <summary>
        /// Result objects fetched from m_ResultPool for the current result frame. This list is
        /// cleared on each refresh.
        /// </summary>
        private List<GameObject> m_ResultList = new List<GameObject>();
        /// <summary>
        /// Countdown for the free-draw cooldown. LeftTime is seeded from the server value in
        /// RefreshFreeTimes.
        /// </summary>
        private XElapseTimer m_AutoRefreshTimeET = new XElapseTimer();
        private XGachaDocument _doc;
        /// <summary>
        /// Type of the selected pool, set by ShowTabs or OnTabClick and sent with every query and
        /// draw.
        /// </summary>
        private uint _curGachaEnum;
        /// <summary>
        /// Ten-draw cost row chosen by RefreshMiniUI and quoted in the confirm dialog.
        /// </summary>
        private int _curTenCostTypeIndex;
        /// <summary>
        /// Table row for _curGachaEnum. Pricing, probability and confirm code skip their work while
        /// it is null.
        /// </summary>
        private GachaTable.RowData _curGachaTableData;
        private IXUITexture m_BgTexture;
        private IXUIButton m_DropBtn;
        private IXUILabel m_TipsLabel;
        private IXUISprite m_OnceBtn;        
        private IXUISprite m_TenBtn;
        private IXUILabelSymbol m_OncePrice;
        private IXUILabelSymbol m_TenPrice;
        private IXUIButton m_OkButton;
        private GameObject m_Block;
        private IXUITweenTool m_OkButtonTween;
        private Transform m_ResultFrame;
        private IXUILabel m_ResultTitle; 
        /// <summary>
        /// Layout bases for results: one position when there is a single result, the other for
        /// multi-result grids.
        /// </summary>
        private Vector3 m_GachaOnePos;
        private Vector3 m_GachaTenPos;
        /// <summary>
        /// Twelve tab slots in display order. Slots at index j and above are hidden by ShowTabs.
        /// </summary>
        private List<GameObject> m_TabList = new List<GameObject>();

        private IXUISprite m_arrowup, m_arrowdown;
        private IXUITweenTool m_tweenarrow, m_tweenlist_2;
        /// <summary>
        /// Tab currently shown as selected. It is null until ShowTabs first runs and again after
        /// OnUnload.
        /// </summary>
        private GameObject m_selecttabs;
        private GameObject Container;
        private GameObject InitContainer;
        private IXUIButton m_CustomerService;
        private GameObject m_black;
        private IXUILabelSymbol m_oncetips;
        private IXUILabel m_tentips;
        private IXUISprite m_tips;
        private IXUISprite m_tenicon;
        private GameObject _gachagiftwindowsPanel;
        private ItemListHandler _itemListHandler;//掉落窗口
        /// <summary>
        /// True while the tab list is scrolled down. It sets which arrow ShowTabs shows and whether
        /// OnHide scrolls the list back up.
        /// </summary>
        private bool m_tabstatedown;
        /// <summary>
        /// Set only while a cooldown countdown is running. It gates the UpdateLeftTime call in
        /// OnUpdate.
        /// </summary>
        private bool m_AutoRefresh;
	}
}
