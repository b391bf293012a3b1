/*
 * Shows a fashion ranking dialog with main, second and area tabs, a list of ranked players, the
 * viewer's own rank, and 3D models of the selected player. Each tab click stores its index in
 * XFashionAllRankDocument and calls ReqRefreshUI, which limits how often ReqRankList is sent.
 * RefreshRankUI reads the document's TargetRankList and rebuilds the rows. It also selects the
 * first row, which requests that player's appearance. RefreshDummy or RefreshDummyWeekFashion then
 * builds the player, sprite and pet models. The share button takes a screenshot, then uses timers
 * to poll for the file before opening the share dialog.
 */
using System;
using System.IO;
using UILib;
using UnityEngine;
using XMainClient;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using System.Collections.Generic;

namespace XMainClient.UI
{
    class FashionAllRankView : DlgBase<FashionAllRankView, FashionAllRankBehaviour>
    {
        /// <summary>
        /// Rows currently shown. RefreshRankUI assigns the document's TargetRankList to this field,
        /// so both names refer to the same list object. Every row and selection index is checked
        /// against its Count.
        /// </summary>
        private List<FashionRankData> _SelectData = new List<FashionRankData>();
        /// <summary>
        /// Area tab transforms in build order, not by toggle ID. Index 1 here holds the tab whose
        /// toggle ID is 2, because area ID 1 is never built.
        /// </summary>
        private List<Transform> _AreaTraList     = new List<Transform>();
        /// <summary>
        /// Main tab checkboxes in build order. The IDs are 0, 1 and sometimes 2, so a list index
        /// equals the tab ID for every tab that exists. OnShow relies on this when it indexes the
        /// list by _MainIndex.
        /// </summary>
        private List<IXUICheckBox> _MainTabList  = new List<IXUICheckBox>();
        /// <summary>
        /// Time.time of the last request that ReqRefreshUI actually sent. Calls it skips leave this
        /// unchanged.
        /// </summary>
        private float LastRequest;

        private XFashionAllRankDocument _Doc;
        private XSpriteSystemDocument _SpriteDoc;
        private XAnniversaryTreasureDocument _AnnDoc;
        /// <summary>
        /// Number of times ShowShare has found no screenshot file during the current share attempt.
        /// PlayScreenFx resets it to 0.
        /// </summary>
        private int _share_count;

        /// <summary>
        /// Reusable model handles. Each create call receives the old handle and the result replaces
        /// it. OnHide, OnUnload and the destroy branches set them to null.
        /// </summary>
        private XDummy _PlayerDummy;
        private XDummy _PetDummy;
        private XDummy _SpriteDummy;

        public override bool autoload      { get { return true; } }
        public override bool pushstack     { get { return true; } }
        public override bool hideMainMenu  { get { return true; } }
        public override string fileName    { get { return "Overseas/FashionAllRankDlg"; } }

        /// <summary>
        /// Gets the three documents and resets the document's second index. It then registers this
        /// view as the document's View, which OnUnload clears, and builds all tabs once.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            _Doc = XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID);
            _SpriteDoc = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
            _AnnDoc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);

            _Doc._SecondIndex = FashionAllRankSecondType.All;

            _Doc.View = this;

            InitTabs();
        }

        /// <summary>
        /// Rebuilds the main, second and area tabs from their pools. The lists are cleared and the
        /// pools returned first, so calling this again from CheckWeekFashionOpen gives a fresh set
        /// instead of duplicates. The tab index doubles as the toggle ID, which the click handlers
        /// cast straight to the document's enum types.
        /// </summary>
        private void InitTabs()
        {
            _MainTabList.Clear();
            uiBehaviour.m_MainTabPool.ReturnAll(false);
            for (int i = 0; i < 3; i++)
            {
                // Tab 2 is built only when the week-fashion system is open. When it is closed, the
                // pool ends up with two active tabs, and CheckWeekFashionOpen later looks for
                // exactly that count.
                if(i == 2)
                {
                   bool isopen = XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_WeekFashion);

                   if(isopen == false)
                   {
                       continue;
                   }                 
                }

                GameObject obj = uiBehaviour.m_MainTabPool.FetchGameObject(false);
                obj.transform.localScale = Vector3.one;
                // Tabs stack downward by template height, for example with TplHeight 60 tab 1 sits
                // at y -60 and tab 2 at y -120. Skipping tab 2 leaves no gap, because it is the
                // last tab.
                obj.transform.localPosition = new Vector3(0, -uiBehaviour.m_MainTabPool.TplHeight * i, 0);
                Transform bgtran = obj.transform.Find("Bg");

                GameObject redpoint = bgtran.Find("RedPoint").gameObject;
                redpoint.SetActive(false);

                IXUILabel label = bgtran.Find("TextLabel").GetComponent("XUILabel") as IXUILabel;
                IXUILabel label1 = bgtran.Find("SelectedTextLabel").GetComponent("XUILabel") as IXUILabel;
                label.SetText(XStringDefineProxy.GetString("FashionAllRankMainTab" + i.ToString()));
                label1.SetText(XStringDefineProxy.GetString("FashionAllRankMainTab" + i.ToString()));

                IXUICheckBox toggle = bgtran.GetComponent("XUICheckBox") as IXUICheckBox;
                toggle.ID = (ulong)i;
                toggle.RegisterOnCheckEventHandler(OnMainTabClick);
                _MainTabList.Add(toggle);

                // Checks the tab that matches the document's current main index, so a main index
                // set earlier by Show is reflected right away.
                if(i == (int)_Doc._MainIndex)
                {
                    toggle.ForceSetFlag(true);
                }
            }
            uiBehaviour.m_SecondTabPool.ReturnAll(false);
            for (int j = 0; j < 2; j++)
            {
                GameObject obj = uiBehaviour.m_SecondTabPool.FetchGameObject(false);
                obj.transform.localScale = Vector3.one;
                // Second-level tabs are laid out side by side, each offset by one template width.
                obj.transform.localPosition = new Vector3(uiBehaviour.m_SecondTabPool.TplWidth * j, 0, 0);
                Transform bgtran = obj.transform.Find("Bg");

                GameObject redpoint = bgtran.Find("RedPoint").gameObject;
                redpoint.SetActive(false);
                IXUILabel label = bgtran.Find("TextLabel").GetComponent("XUILabel") as IXUILabel;
                IXUILabel label1 = bgtran.Find("SelectedTextLabel").GetComponent("XUILabel") as IXUILabel;
                label.SetText(XStringDefineProxy.GetString("FashionAllRankMainSecondTab" + j.ToString()));
                label1.SetText(XStringDefineProxy.GetString("FashionAllRankMainSecondTab" + j.ToString()));

                IXUICheckBox toggle = bgtran.GetComponent("XUICheckBox") as IXUICheckBox;
                toggle.ID = (ulong)j;
                toggle.RegisterOnCheckEventHandler(OnSecondTabClick);
                // The first second-level tab starts checked on every rebuild. The document's
                // second index is not read here.
                if (j == 0) toggle.ForceSetFlag(true);
            }

            _AreaTraList.Clear();
            uiBehaviour.m_AreaPool.ReturnAll(false);
            Vector3 begin_pos = uiBehaviour.m_AreaPool.TplPos;
            float scl = uiBehaviour.m_AreaPool.TplWidth;
            uint tpl_cnt = 0;
            // Area tabs 0 and 2 are built. Their position uses tpl_cnt rather than i, so they stay
            // next to each other. With TplWidth 100, tab 0 sits at TplPos and tab 2 sits at TplPos
            // plus 105 on x.
            for (int i = 0; i < 3; ++i)
            {
                if (i == 1)
                {//屏蔽主服
                    continue;
                }
                GameObject obj = uiBehaviour.m_AreaPool.FetchGameObject(false);
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = begin_pos + new Vector3(tpl_cnt * (scl + 5), 0, 0);
                Transform bgtran = obj.transform.Find("Bg");
                IXUICheckBox toggle = bgtran.GetComponent("XUICheckBox") as IXUICheckBox;
                toggle.ID = (ulong)i;
                toggle.RegisterOnCheckEventHandler(OnAreaTabClick);
                _AreaTraList.Add(obj.transform);
                if (i == 2)
                {
                    // Area tab 2 starts checked. Setting bChecked may also fire OnAreaTabClick,
                    // depending on the checkbox's own behaviour.
                    toggle.bChecked = true;
                }
                tpl_cnt++;
            }
        }

        /// <summary>
        /// CheckWeekFashionOpen runs before _MainTabList is indexed by _MainIndex. It may reset the
        /// index to All and rebuild the tabs, so a week-fashion index never points past a two-tab
        /// list. Share button alpha is set back to 1 here in case an earlier share left it at 0.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
            uiBehaviour.m_BtnShare.SetAlpha(1f);
            CheckWeekFashionOpen();
            Alloc3DAvatarPool("FashionAllRankView");
            _MainTabList[(int)_Doc._MainIndex].ForceSetFlag(true);
            ReqRefreshUI();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            uiBehaviour.m_BtnClose.RegisterClickEventHandler(OnCloseClick);
            uiBehaviour.m_Tips.RegisterSpriteClickEventHandler(OnTipsClick);
            uiBehaviour.m_BtnOther.RegisterClickEventHandler(OnOtherClick);
            uiBehaviour.m_BtnShare.RegisterClickEventHandler(OnShareClick);
            uiBehaviour.m_CharacterSprite.RegisterSpriteDragEventHandler(OnDragClick);
            uiBehaviour.m_AreaIcon.RegisterSpriteClickEventHandler(OnChangeAreaClick);
        }
        /// <summary>
        /// When the dialog comes back to the top of the UI stack, this re-enables the three models
        /// in their behaviour slots.
        /// </summary>
        public override void StackRefresh()
        {
            base.StackRefresh();

            XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(_PlayerDummy, m_uiBehaviour.m_PlayerDummy, true);
            XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(_SpriteDummy, m_uiBehaviour.m_SpriteDummy, true);
            XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(_PetDummy, m_uiBehaviour.m_PetDummy, true);
        }

        /// <summary>
        /// Hiding gives the avatar pool back and drops every model handle, so the next selection
        /// creates new models instead of reusing returned ones.
        /// </summary>
        protected override void OnHide()
        {
            base.OnHide();
            Return3DAvatarPool();
            _PlayerDummy = null;
            _PetDummy = null;
            _SpriteDummy = null;
        }

        protected override void OnUnload()
        {
            base.OnUnload();
            _AreaTraList.Clear();
            Return3DAvatarPool();
            _Doc.View = null;
            _PlayerDummy = null;
            _PetDummy = null;
            _SpriteDummy = null;
            _MainTabList.Clear();
        }
 
        /// <summary>
        /// Gets the document directly instead of using _Doc, which is assigned only in Init. The
        /// main index is stored before SetVisible, so OnShow and the tab setup read the requested
        /// type.
        /// </summary>
        public void Show(FashionAllRankMainType type)
        {
            XFashionAllRankDocument doc = XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID);
            doc._MainIndex = type;
            SetVisible(true, true);
        }
        
        /// <summary>
        /// Keeps the main tabs in line with whether the week-fashion system is open. If week
        /// fashion is selected while the system is closed, the index falls back to All and the tabs
        /// are rebuilt. If only two main tabs exist but the system is now open, the tabs are
        /// rebuilt to add the third.
        /// </summary>
        private void CheckWeekFashionOpen()
        {
            if(_Doc._MainIndex == FashionAllRankMainType.WeekFashion)
            {
                bool isopen = XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_WeekFashion);

                if (isopen == false)
                {
                    _Doc._MainIndex = FashionAllRankMainType.All;
                    InitTabs();
                }
            }

            if(uiBehaviour.m_MainTabPool.ActiveCount == 2)
            {
                bool isopen = XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_WeekFashion);

                if (isopen == true)
                {
                    InitTabs();
                }
            }
        }

        /// <summary>
        /// Drops a request that comes less than 0.2 seconds after the last one sent. For example,
        /// if LastRequest is 10.0, a call at 10.15 is ignored and a call at 10.25 sends. A tab
        /// handler whose call is dropped still stores its index in the document, but no request
        /// goes out for that click.
        /// </summary>
        private void ReqRefreshUI()
        {
            if(Time.time - LastRequest < 0.2f)
            {
                return;
            }

            LastRequest = Time.time;
            // Only the main index is passed. Any second or area filtering is left to the document,
            // which holds those indices itself.
            _Doc.ReqRankList(_Doc._MainIndex);
        }

        /// <summary>
        /// Public entry point that redraws the rank list from the document's current TargetRankList
        /// and FashionMyRankInfo. The scroll view is reset to the top before rows are rebuilt. The
        /// area frame is shown only when both main and second indices are All.
        /// </summary>
        public void RefreshRankUI()
        {
            _SelectData = _Doc.TargetRankList;
            uiBehaviour.m_ScrollView.ResetPosition();
            RefreshItemUI();
            SetMyRankFrame();
            RefreshAreaUI(_Doc._MainIndex == FashionAllRankMainType.All && _Doc._SecondIndex == FashionAllRankSecondType.All);    
            // With no rows, nothing gets selected, so the selection highlight and the character
            // panel are hidden. RefreshItemUI has already destroyed the models in this case.
            if (_SelectData.Count == 0)
            {
                uiBehaviour.m_SelectBg.gameObject.SetActive(false);
                uiBehaviour.m_CharacterInfoFrame.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Shows or hides the area frame and relabels each built area tab. The first tab in
        /// _AreaTraList is labeled with the string key from GetAreaName for the player's own big
        /// region. Every other tab uses the key "FashionAllTipsAll".
        /// </summary>
        private void RefreshAreaUI(bool isvisiable)
        {
            if (isvisiable)
            {
                uiBehaviour.m_AreaFrame.gameObject.SetActive(true);
                for (int i = 0; i < _AreaTraList.Count; ++i)
                {
                    Transform tf = _AreaTraList[i];
                    IXUILabel label = tf.Find("Bg/TextLabel").GetComponent("XUILabel") as IXUILabel;
                    IXUILabel label1 = tf.Find("Bg/SelectedTextLabel").GetComponent("XUILabel") as IXUILabel;
                    string key = "";
                    if (i == 0)
                    {
                        key = _Doc.GetAreaName(_Doc._SelfBigRegion);
                    }
                    else
                    {
                        key = "FashionAllTipsAll";
                    }
                    label.SetText(XStringDefineProxy.GetString(key));
                    label1.SetText(XStringDefineProxy.GetString(key));
                }
            }                       
            else
            {
                uiBehaviour.m_AreaFrame.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Puts every pooled row back and fetches one row per entry, placed downward by template
        /// height. With a height of 80, row 3 sits 240 below TplPos. Filling row 0 also selects it
        /// through WrapContentItemUpdated.
        /// </summary>
        private void RefreshItemUI()
        {
            uiBehaviour.m_ItemPool.ReturnAll(false);
            Vector3 begin_pos = uiBehaviour.m_ItemPool.TplPos;
            float height = uiBehaviour.m_ItemPool.TplHeight;
            for (int i = 0; i < _SelectData.Count; ++i)
            {
                GameObject item = uiBehaviour.m_ItemPool.FetchGameObject(false);
                item.transform.localScale = Vector3.one;    
                item.transform.localPosition = begin_pos + new Vector3(0, -i * height, 0);      
                WrapContentItemUpdated(item.transform, i);                                     
            }

            // An empty list leaves no player to show, so all three models are destroyed and their
            // handles cleared.
            if(_SelectData.Count == 0)
            {
                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _PlayerDummy);
                _PlayerDummy = null;

                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _SpriteDummy);
                _SpriteDummy = null;

                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _PetDummy);
                _PetDummy = null;
            }
        }

        /// <summary>
        /// Fills one row from _SelectData[index] and re-registers its click handlers on the pooled
        /// object. Row 0 is selected right away, which triggers an appearance request.
        /// </summary>
        void WrapContentItemUpdated(Transform t, int index)
        {
            if (index >= _SelectData.Count)
            {
                return;
            }

            FashionRankData rankdata = _SelectData[index];
            IXUISprite bg = t.GetComponent("XUISprite") as IXUISprite;
            IXUISprite rank_tag = t.Find("main/RankImage").GetComponent("XUISprite") as IXUISprite;
            IXUILabel rank_label = t.Find("main/Rank").GetComponent("XUILabel") as IXUILabel;
            IXUILabel name_label = t.Find("main/Name").GetComponent("XUILabel") as IXUILabel;
            IXUILabel gn_label = t.Find("main/GuildName").GetComponent("XUILabel") as IXUILabel;
            IXUISprite head_icon = t.Find("main/head").GetComponent("XUISprite") as IXUISprite;
            IXUILabel num_label = t.Find("main/Value").GetComponent("XUILabel") as IXUILabel;
            IXUISprite add_friend = t.Find("main/add").GetComponent("XUISprite") as IXUISprite;
            IXUILabel add_friend_label = t.Find("main/T").GetComponent("XUILabel") as IXUILabel;
            IXUIButton switch_btn = t.Find("main/SwitchBtn").GetComponent("XUIButton") as IXUIButton;
            IXUITweenTool tween = t.Find("main").GetComponent("XUIPlayTween") as IXUITweenTool;
            IXUILabel server_label = t.Find("main/Server").GetComponent("XUILabel") as IXUILabel;
            IXUILabelSymbol title_label = t.Find("main/title").GetComponent("XUILabelSymbol") as IXUILabelSymbol;
            IXUILabel meili_label = t.Find("main/meili").GetComponent("XUILabel") as IXUILabel;
            // The value caption changes with the mode: "FashionAllRankTag2" in week-fashion mode
            // and "FashionAllRankTag1" otherwise.
            if(_Doc._MainIndex == FashionAllRankMainType.WeekFashion)
            {
                meili_label.SetText(XStringDefineProxy.GetString("FashionAllRankTag2"));
            }
            else
            {
                meili_label.SetText(XStringDefineProxy.GetString("FashionAllRankTag1"));
            }

            SetRank(rank_label, rank_tag, rankdata.showrank);
            bg.ID = (ulong)index;
            bg.RegisterSpriteClickEventHandler(OnSelectItemClick);
            if (index == 0)
            {
                OnSelectItemClick(bg);
            }
            name_label.SetText(rankdata.name);
            num_label.SetText(rankdata.value.ToString());
            gn_label.SetText(rankdata.guildname);
            head_icon.SetSprite(XSingleton<XProfessionSkillMgr>.singleton.GetProfHeadIcon((int)rankdata.pro));
            add_friend.ID = rankdata.roleID;
            add_friend.RegisterSpriteClickEventHandler(OnAddFriendClick);
            // A row with no server info, or from the viewer's own server, is treated as local.
            // Local rows show add-friend unless the player is already a friend or is the viewer.
            // Their head opens the character menu, except on the viewer's own row. Rows from other
            // servers show the server name and have no add-friend button and no head click.
            if (rankdata.serverinfo == null || (ulong)XSingleton<XClientNetwork>.singleton.ServerID == (ulong)rankdata.serverinfo.id)
            {
                server_label.SetVisible(false);
                if (rankdata.isfriend || rankdata.roleID == XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID)
                {
                    add_friend.SetVisible(false);
                    add_friend_label.SetVisible(false);
                }
                else
                {
                    add_friend.SetVisible(true);
                    add_friend_label.SetVisible(true);
                }
                if(rankdata.roleID == XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID)
                {
                    head_icon.RegisterSpriteClickEventHandler(null);
                }
                else
                {
                    head_icon.ID = rankdata.roleID;
                    head_icon.RegisterSpriteClickEventHandler(OnIconClick);
                }
            }
            else
            {
                server_label.SetVisible(true);
                add_friend.SetVisible(false);
                add_friend_label.SetVisible(false);
                server_label.SetText(rankdata.serverinfo.name);
                head_icon.RegisterSpriteClickEventHandler(null);
            }
            title_label.InputText = rankdata.titleid == 0 ? XSingleton<XStringTable>.singleton.GetString("NONE") : XTitleDocument.GetTitleWithFormat(rankdata.titleid);

            // A row whose content was slid left, to show its reward, is played back with tween
            // group 2. Group 1 is then set as the group this row uses by default.
            if (tween.gameObject.transform.localPosition.x < 0)
            {
                tween.SetTweenGroup(2);
                tween.PlayTween(true);
            }
            tween.SetTweenGroup(1);
            // Reward lookup: week-fashion mode reads the anniversary treasure reward table by
            // rank, and other modes ask the document, passing whether the main index is All. An
            // empty list hides the gift item and the switch button.
            SeqListRef<uint> itemlist = new SeqListRef<uint>();
            if(_Doc._MainIndex == FashionAllRankMainType.WeekFashion)
            {
                TreasureRankReward.RowData tb = _AnnDoc.GetTreasueRankReward(10, rankdata.rank);
                if (tb != null)
                {
                    itemlist = tb.reward;
                }
            }
            else
            {
                itemlist = _Doc.GetRewardByRank((uint)rankdata.rank, _Doc._MainIndex == FashionAllRankMainType.All);
            }
            
            // The switch button starts with ID 1. OnSwitchClick plays that tween group and then
            // flips the ID between 1 and 2.
            switch_btn.ID = 1;
            switch_btn.RegisterClickEventHandler(OnSwitchClick);
            // The switch button is shown only when a reward exists and the second index is All.
            // The main tab must also be All with the area All, or else Part or WeekFashion.
            switch_btn.SetVisible(itemlist.Count != 0 && _Doc._SecondIndex == FashionAllRankSecondType.All &&
                ((_Doc._MainIndex == FashionAllRankMainType.All && _Doc._AreaIndex == FashionAllRankAreaType.All) ||
                (_Doc._MainIndex == FashionAllRankMainType.Part) ||
                (_Doc._MainIndex == FashionAllRankMainType.WeekFashion)));
            if (itemlist.Count != 0)
            {
                GameObject item = t.Find("main/gift/Item").gameObject;
                item.SetActive(true);
                // Only the first reward entry is drawn. Its first value is also stored as the icon
                // ID, which the common item-click handler receives.
                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, (int)itemlist[0, 0], (int)itemlist[0, 1], false);
                IXUISprite icon = item.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                icon.ID = itemlist[0, 0];
                icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
            }
            else
            {
                t.Find("main/gift/Item").gameObject.SetActive(false);
            }
        }
		/// <summary>
		/// Ranks of 3 or less use the sprite "N" plus the rank, such as "N2" for second place, and
		/// hide the text. Higher ranks use text such as "No.57" and hide the sprite.
		/// </summary>
		void SetRank(IXUILabel label, IXUISprite sp, int rank)
		{
			if (rank <= 3)
			{
				label.SetVisible(false);
				sp.SetVisible(true);
				sp.SetSprite("N" + rank);
			}
			else
			{
				sp.SetVisible(false);
				label.SetVisible(true);
				label.SetText("No." + rank);
			}
		}

        /// <summary>
        /// Shows the viewer's own entry, or only the out-of-range marker when there is no data or
        /// the rank is 0 or below. The check uses data.rank, while the displayed number comes from
        /// data.showrank.
        /// </summary>
        private void SetMyRankFrame()
        {
            FashionRankData data = _Doc.FashionMyRankInfo;
            if (data == null || data.rank <= 0)
            {
                uiBehaviour.m_MyRankMeli.gameObject.SetActive(false);
                uiBehaviour.m_MyRankHeadTra.gameObject.SetActive(false);
                uiBehaviour.m_MyRankSp.SetVisible(false);
                uiBehaviour.m_MyRankLabel.SetVisible(false);
                uiBehaviour.m_MyRankName.SetVisible(false);
                uiBehaviour.m_MyRankGuildName.SetVisible(false);
                uiBehaviour.m_MyRankValue.SetVisible(false);
                uiBehaviour.m_MyRankTitle.SetVisible(false);
                uiBehaviour.m_MyRankOutOfRange.gameObject.SetActive(true);
            }
            else
            {
                uiBehaviour.m_MyRankMeli.gameObject.SetActive(true);
                uiBehaviour.m_MyRankHeadTra.gameObject.SetActive(true);
                uiBehaviour.m_MyRankSp.SetVisible(true);
                uiBehaviour.m_MyRankLabel.SetVisible(true);
                uiBehaviour.m_MyRankName.SetVisible(true);
                uiBehaviour.m_MyRankGuildName.SetVisible(true);
                uiBehaviour.m_MyRankValue.SetVisible(true);
                uiBehaviour.m_MyRankOutOfRange.gameObject.SetActive(false);
                uiBehaviour.m_MyRankIcon.SetSprite(XSingleton<XProfessionSkillMgr>.singleton.GetProfHeadIcon((int)data.pro));
                SetRank(uiBehaviour.m_MyRankLabel, uiBehaviour.m_MyRankSp, data.showrank);
                uiBehaviour.m_MyRankName.SetText(data.name);
                uiBehaviour.m_MyRankGuildName.SetText(data.guildname);
                uiBehaviour.m_MyRankValue.SetText(data.value.ToString());
              
                uiBehaviour.m_MyRankTitle.SetVisible(true);
                uiBehaviour.m_MyRankTitle.InputText = data.titleid == 0 ? XSingleton<XStringTable>.singleton.GetString("NONE") : XTitleDocument.GetTitleWithFormat(data.titleid);
                if (_Doc._MainIndex == FashionAllRankMainType.WeekFashion)
                {
                    uiBehaviour.m_MyRankTag.SetText(XStringDefineProxy.GetString("FashionAllRankTag2"));
                }
                else
                {
                    uiBehaviour.m_MyRankTag.SetText(XStringDefineProxy.GetString("FashionAllRankTag1"));
                }
            }
        }
        
        /// <summary>
        /// Reacts only to the box being checked, because unchecking the previous tab also fires the
        /// handler. The tab ID is cast to the main type and a new list is requested.
        /// </summary>
        private bool OnMainTabClick(IXUICheckBox box)
        {
            if (!box.bChecked)
            {
                return false;
            }

            var tag = (FashionAllRankMainType)(int)box.ID;
            _Doc._MainIndex = tag;
            ReqRefreshUI();
            return true;
        }
        /// <summary>
        /// Same pattern as the main tabs: stores the second-level type from the tab ID and requests
        /// a refresh.
        /// </summary>
        private bool OnSecondTabClick(IXUICheckBox box)
        {
            if (!box.bChecked)
            {
                return false;
            }

            var tag = (FashionAllRankSecondType)(int)box.ID;
            _Doc._SecondIndex = tag;
            ReqRefreshUI();
            return true;
        }
        /// <summary>
        /// Stores the area type from the toggle ID, which is 0 or 2 because area 1 is never built,
        /// and requests a refresh.
        /// </summary>
        private bool OnAreaTabClick(IXUICheckBox box)
        {
            if (!box.bChecked)
            {
                return false;
            }

            var tag = (FashionAllRankAreaType)(int)box.ID;
            _Doc._AreaIndex = tag;
            ReqRefreshUI();
            return true;
        }

        /// <summary>
        /// Closes this dialog and opens the area selection dialog in its place.
        /// </summary>
        private void OnChangeAreaClick(IXUISprite sp)
        {
            SetVisibleWithAnimation(false);
            DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>.singleton.SetVisible(true);
        }
        private bool OnCloseClick(IXUIButton btn)
        {
            SetVisibleWithAnimation(false);
            return true;
        }
        private bool OnOtherClick(IXUIButton btn)
        {
            return true;
        }
        /// <summary>
        /// Sets the share button alpha to 0 so it is hidden in the capture, takes the screenshot,
        /// and starts the timer chain. The chain waits 0.4 s in PlayScreenFx and 0.4 s more before
        /// the first ShowShare check.
        /// </summary>
        private bool OnShareClick(IXUIButton btn)
        {
            uiBehaviour.m_BtnShare.SetAlpha(0f);
            XSingleton<XScreenShotMgr>.singleton.CaptureScreenshot();
            XSingleton<XTimerMgr>.singleton.SetTimer(0.4f, PlayScreenFx, null);
            return true;
        }

        private void OnTipsClick(IXUISprite sp)
        {
            DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_FashionAllRank);
        }

        /// <summary>
        /// Moves the shared selection highlight under the clicked row and resets its local position
        /// and scale, so it follows that row while it scrolls. It then loads that player into the
        /// character panel.
        /// </summary>
        private void OnSelectItemClick(IXUISprite sp)
        {
            int index = (int)sp.ID;

            if(index >= _SelectData.Count)
            {
                return;
            }

            FashionRankData data = _SelectData[index];
            Transform parent = sp.transform;
            uiBehaviour.m_SelectBg.gameObject.SetActive(true);
            uiBehaviour.m_SelectBg.parent = parent;
            uiBehaviour.m_SelectBg.localPosition = Vector3.zero;
            uiBehaviour.m_SelectBg.localScale = Vector3.one;
            SetCharacterFrame(data);
        }
        private void OnIconClick(IXUISprite sp)
        {
            XCharacterCommonMenuDocument.ReqCharacterMenuInfo(sp.ID, false);
        }
        /// <summary>
        /// Plays the tween group stored in the button's ID on the row's content, then stores 3
        /// minus that ID. An ID of 1 becomes 2 and 2 becomes 1, so clicks alternate between showing
        /// and hiding the reward.
        /// </summary>
        private bool OnSwitchClick(IXUIButton btn)
        {
            int id = (int)btn.ID;
            Transform parent = btn.gameObject.transform.parent;
            IXUITweenTool tween = parent.GetComponent("XUIPlayTween") as IXUITweenTool;
            if (parent != null)
            {
                tween.SetTweenGroup(id);
                tween.PlayTween(true);
            }
            btn.ID = (ulong)(3 - id);

            return true;
        }

        private void OnAddFriendClick(IXUISprite sp)
        {
            ulong roleid = sp.ID;
            AddFriendById(roleid);
        }
        /// <summary>
        /// Refuses to add the viewer as a friend and shows a system tip. For any other ID it sends
        /// an add-friend RPC, and any reply is handled elsewhere.
        /// </summary>
        public void AddFriendById(ulong id)
        {
            if (id == XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("FRIENDS_NOT_ADD_SELF"), "fece00");
                return;
            }
            RpcC2M_AddFriendNew rpc = new RpcC2M_AddFriendNew();
            rpc.oArg.friendroleid = id;
            XSingleton<XClientNetwork>.singleton.Send(rpc);

        }

        /// <summary>
        /// Fills the character panel's name and class icon at once, leaving the icon as it was if
        /// there is no class row. The 3D models follow later, once an appearance request is
        /// answered. Week-fashion mode uses its own request, and its data is drawn by
        /// RefreshDummyWeekFashion.
        /// </summary>
        private void SetCharacterFrame(FashionRankData data)
        {                          
            uiBehaviour.m_CharacterInfoFrame.gameObject.SetActive(true);
            uiBehaviour.m_CharacterInfoName.SetText(data.name);
            ProfSkillTable.RowData tb = XSingleton<XProfessionSkillMgr>.singleton.GetByProfID((int)data.pro);

            if (tb != null)
            {
                uiBehaviour.m_CharacterInfoIcon.SetSprite(tb.ProfIcon, tb.ProIconAtlas);
            }

            if (_Doc._MainIndex == FashionAllRankMainType.WeekFashion)
            {
                _Doc.ReqUnitAppearanceWeekFashon(data.roleID);
            }
            else
            {
                _Doc.ReqUnitAppearance(data.roleID);
            }

        }

        /// <summary>
        /// Builds models from the CharmShow part of an appearance. The player model is always
        /// created or reused. A missing self sprite becomes sprite ID 0 and is still looked up.
        /// Models whose table row is missing, or whose pet present ID is 0, are destroyed and their
        /// handles cleared.
        /// </summary>
        public void RefreshDummy(TALNEVEX.UnitAppearance unit)
        {
            uint spriteId = 0;
            if (unit.CharmShow.selfsprite != null)
            {
                spriteId = unit.CharmShow.selfsprite.SpriteID;
            }

            SpriteTable.RowData spriteData = _SpriteDoc._SpriteTable.GetBySpriteID(spriteId);
            
            uint petPresentId = 0;
            if (unit.CharmShow.pet != null)
            {
                petPresentId = XPetDocument.GetPresentID(unit.CharmShow.pet.petid);
            }

            // Passing the current handle lets the avatar manager reuse the existing model. The
            // return value becomes the new handle.
            _PlayerDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCharmRoleDummy(m_dummPool, unit, m_uiBehaviour.m_PlayerDummy, _PlayerDummy);

            if(spriteData != null)
            { 
                _SpriteDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, spriteData.SpriteModelID, m_uiBehaviour.m_SpriteDummy, _SpriteDummy);
            }
            else
            {
                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _SpriteDummy);
                _SpriteDummy = null;
            }

            if (petPresentId != 0)
            {
                _PetDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, petPresentId, m_uiBehaviour.m_PetDummy, _PetDummy);
            }
            else
            {
                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _PetDummy);
                _PetDummy = null;
            }
        }

        /// <summary>
        /// Week-fashion version of RefreshDummy. It creates a common role model and uses only the
        /// first entry in unit.sprites. The pet is built through an XPet made from unit.pet so that
        /// its ID can be turned into a present ID. A missing or unknown sprite or pet destroys that
        /// model.
        /// </summary>
        public void RefreshDummyWeekFashion(TALNEVEX.UnitAppearance unit)
        {
            _PlayerDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonRoleDummy(m_dummPool, unit, m_uiBehaviour.m_PlayerDummy, _PlayerDummy);
            //精灵取表
            if (unit.sprites.Count > 0)
            {
                XSpriteSystemDocument spriteDoc = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
                SpriteTable.RowData spriteData = spriteDoc._SpriteTable.GetBySpriteID(unit.sprites[0].SpriteID);
                
                if (spriteData != null)
                {
                    _SpriteDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, spriteData.SpriteModelID, m_uiBehaviour.m_SpriteDummy, _SpriteDummy);
                }
                else
                {
                    XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _SpriteDummy);
                    _SpriteDummy = null;
                }
            }
            else
            {
                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _SpriteDummy);
                _SpriteDummy = null;
            }

            if (unit.pet != null)
            {
                XPet pet = new XPet();
                pet.Init(unit.pet);
                
                uint petPresentId = XPetDocument.GetPresentID(pet.ID);
                if (petPresentId != 0)
                {
                    _PetDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, petPresentId, m_uiBehaviour.m_PetDummy, _PetDummy);
                }
                else
                {
                    XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _PetDummy);
                    _PetDummy = null;
                }
            }
            else
            {
                XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, _PetDummy);
                _PetDummy = null;
            }
        }

        /// <summary>
        /// Dragging turns the player model by minus half the horizontal delta. A 40-pixel drag to
        /// the right turns it by -20. The model is skipped if it is gone or marked deprecated.
        /// </summary>
        private bool OnDragClick(Vector2 delta)
        {
            if(_PlayerDummy!=null && !_PlayerDummy.Deprecated)
            {
                XSingleton<X3DAvatarMgr>.singleton.RotateDummy(_PlayerDummy, -delta.x / 2);
            }
            return true;
        }

        /// <summary>
        /// Resets the retry counter before ShowShare starts polling, so each share attempt gets its
        /// own 30 retries.
        /// </summary>
        private void PlayScreenFx(object obj)
        {
            XSingleton<XTimerMgr>.singleton.SetTimer(0.4f, ShowShare, null);
            _share_count = 0;
        }

        /// <summary>
        /// Polls every 0.1 s for the screenshot file. The first check runs 0.8 s after the click.
        /// After 30 missing retries, the 31st miss shows "Failed" and stops, about 3.8 s after the
        /// click. If the dialog is no longer visible, the chain stops quietly.
        /// </summary>
        private void ShowShare(object obj)
        {
            if (!IsVisible())
            {
                return;
            }

            if (!File.Exists(XSingleton<XScreenShotMgr>.singleton.FilePath))
            {
                _share_count++;
                if (_share_count > 30)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip("Failed", "fece00");
                    return;
                }
                XSingleton<XTimerMgr>.singleton.SetTimer(0.1f, ShowShare, null);
                return;
            }

            // The share button's alpha is restored only after the file exists. The failure and
            // not-visible exits leave it at 0 until OnShow runs again.
            uiBehaviour.m_BtnShare.SetAlpha(1f);

            bool photo_switch = XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_Photo_Share);
            XSingleton<XDebug>.singleton.AddLog("The screen file path: ", XSingleton<XScreenShotMgr>.singleton.FilePath);
            XSingleton<XDebug>.singleton.AddLog("File exist: ", File.Exists(XSingleton<XScreenShotMgr>.singleton.FilePath).ToString());
            RuntimePlatform platform = Application.platform;
            // On iPhone and Android the share dialog opens only if the bytes decode as an image.
            // Texture2D's LoadImage resizes the 2x2 placeholder texture to the image size.
            if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
            {
                byte[] dat = File.ReadAllBytes(XSingleton<XScreenShotMgr>.singleton.FilePath);
                Texture2D snap_shot = new Texture2D(2, 2);
                if (snap_shot.LoadImage(dat))
                {
                    DlgBase<FashionAllShareDlg, FashionAllShareBehaviour>.singleton.Show(snap_shot);
                    int img_width = snap_shot.width;
                    int img_height = snap_shot.height;
                }
            }
            else
            {
                byte[] dat = File.ReadAllBytes(XSingleton<XScreenShotMgr>.singleton.FilePath);
                if (dat != null)
                {
                    Texture2D tempPic = new Texture2D(2, 2);
                    tempPic.LoadImage(dat);
                    DlgBase<FashionAllShareDlg, FashionAllShareBehaviour>.singleton.Show(tempPic);
                }
            }
        }
    }
}
