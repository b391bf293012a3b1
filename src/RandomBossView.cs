/*
 * Builds the random-boss dialog: a tab tree on the left and three panel handlers for world, rare
 * and guild bosses. The world-boss tab works as a parent tab. InitView adds one child tab under it
 * for each enemy of the current world boss. Every tab carries a RandomBossType in its ID, and
 * m_typeDictionary maps each type to its tab object. OnTabClick and ShowRandomBoss send a type to
 * ShowItemRandomBoss, which decides which handler is visible. isopentabtwo records whether the
 * world-boss child list is expanded, and the click and selection code keep it in step with the tab
 * tweens.
 */
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XMainClient;

namespace XMainClient
{
    class RandomBossView : DlgBase<RandomBossView, RandomBossBehaviour>
    {
        /// <summary>
        /// Created in Init and unloaded in OnUnload. They are null-checked in hide and update
        /// because those lifecycle calls can run without them.
        /// </summary>
        public RandomWorldBossHandler _randomWorldBossHandler;
        public RandomRareBossHandler _randomRareBossHandler;
        public RandomGuildBossHandler _randomGuildBossHandler;

        private XWorldBossDocument _world_doc;
        private XRandomBossDocument _main_doc;
        private XGuildDocument _guild_doc;
        /// <summary>
        /// Filled by InitView with the three top-level tabs plus one child tab per world-boss
        /// enemy. ShowSelectTab and OnTabClick look tab objects up here by type.
        /// </summary>
        XBetterDictionary<RandomBossType, GameObject> m_typeDictionary = new XBetterDictionary<RandomBossType, GameObject>(0);
        /// <summary>
        /// True while the world-boss child list is treated as expanded. OnTabClick toggles it,
        /// ShowSelectTab sets it, and a rare or guild click clears it.
        /// </summary>
        private bool isopentabtwo = false;
        /// <summary>
        /// Type to select when the dialog opens. ShowRandomBoss sets it before showing the dialog,
        /// so OnShow can check the matching tab.
        /// </summary>
        private RandomBossType m_SelectType = RandomBossType.RandomWorldBoss1;
        public override bool pushstack { get { return true; } }
        public override int layer
        {
            get
            {
                return 1;
            }
        }
        public override int group
        {
            get
            {
                return 0;
            }
        }
        public override string fileName
        {
            get
            {
                return "GameSystem/RandBoss/RandomBossDlg";
            }
        }
        protected override void Init()
        {
            base.Init();
            // The documents must be resolved before InitView, because InitView reads the boss
            // table and the current world boss ID through them.
            _world_doc = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);
            _main_doc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
            _guild_doc = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
            DlgHandlerBase.EnsureCreate(ref _randomWorldBossHandler, uiBehaviour._randomBossWorldPanel, null, false);
            DlgHandlerBase.EnsureCreate(ref _randomRareBossHandler, uiBehaviour._randomBossRarePanel, null, false);
            DlgHandlerBase.EnsureCreate(ref _randomGuildBossHandler, uiBehaviour._randomBossGuildPanel, null, false);
            InitView();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            uiBehaviour.m_Close.RegisterSpriteClickEventHandler(OnCloseClick);
            uiBehaviour.m_Help.RegisterClickEventHandler(OnHelpClick);

            // Tab IDs hold the RandomBossType value so that one OnTabClick handler can serve every
            // tab by casting the ID back.
            uiBehaviour.m_BossWorldTab.ID = (ulong)RandomBossType.RandomWorldBoss;
            uiBehaviour.m_BossWorldTab.RegisterSpriteClickEventHandler(OnTabClick);

            uiBehaviour.m_BossRareTab.ID = (ulong)RandomBossType.RandomRareBoss;
            uiBehaviour.m_BossRareTab.RegisterSpriteClickEventHandler(OnTabClick);

            uiBehaviour.m_BossGuildTab.ID = (ulong)RandomBossType.RandomGuildBoss;
            uiBehaviour.m_BossGuildTab.RegisterSpriteClickEventHandler(OnTabClick);
        }
        protected override void OnShow()
        {
            base.OnShow();
            // Tab visibility is applied first. Then the remembered type's tab is checked, which
            // also expands the world-boss parent when the type is a world child.
            ShowTab();
            ShowSelectTab(m_SelectType);
        }

        private void HideView()
        {
            // Hides the first two child entries under the tab list by fixed path. A node that is
            // missing is skipped.
            Transform t = uiBehaviour.transform.Find("Main/TabList/Panel/Table/LevelOne/ChildList/item1");
            Transform t2 = uiBehaviour.transform.Find("Main/TabList/Panel/Table/LevelOne/ChildList/item2");
            if (t != null)
            {
                t.gameObject.SetActive(false);
            }
            if (t2 != null)
            {
                t2.gameObject.SetActive(false);
            }
        }
        protected override void OnHide()
        {
            base.OnHide();
            if (_randomWorldBossHandler != null)
            {
                _randomWorldBossHandler.SetVisible(false);
            }
            if (_randomRareBossHandler != null)
            {
                _randomRareBossHandler.SetVisible(false);
            }
            if (_randomGuildBossHandler != null)
            {
                _randomGuildBossHandler.SetVisible(false);
            }
        }
        protected override void OnUnload()
        {
            base.OnUnload();
            DlgHandlerBase.EnsureUnload(ref _randomWorldBossHandler);
            DlgHandlerBase.EnsureUnload(ref _randomRareBossHandler);
            DlgHandlerBase.EnsureUnload(ref _randomGuildBossHandler);
        }
        public override void OnUpdate()
        {
            base.OnUpdate();
            // Only visible handlers get the per-frame update. The guild handler polls the server
            // from its OnUpdate, so it does not poll while another panel is shown.
            if (_randomWorldBossHandler != null && _randomWorldBossHandler.IsVisible())
            {
                _randomWorldBossHandler.OnUpdate();
            }
            if (_randomRareBossHandler != null && _randomRareBossHandler.IsVisible())
            {
                _randomRareBossHandler.OnUpdate();
            }
            if (_randomGuildBossHandler != null && _randomGuildBossHandler.IsVisible())
            {
                _randomGuildBossHandler.OnUpdate();
            }
        }

        private void OnCloseClick(IXUISprite sp)
        {
            SetVisibleWithAnimation(false, null);
        }
        private bool OnHelpClick(IXUIButton btn)
        {
            DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.Xsys_RandomBoss);
            return true;
        }
        private void OnTabClick(IXUISprite sp)
        {
            // Click flow: the guild tab is refused with a tip when the player has no guild. A
            // click on a collapsed world tab expands it and opens the first world boss. A click on
            // an expanded world tab only collapses it, because ShowItemRandomBoss has no case for
            // the parent type. Rare or guild clicks first collapse an open world list. Child tabs
            // go straight to the panel switch.
            RandomBossType type = (RandomBossType)(int)sp.ID;
            if (type == RandomBossType.RandomGuildBoss)
            {
                if (!_guild_doc.bInGuild)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("RANDBOSS_GUILDNOTIN"), "fece00");
                    return;
                }
            }
            // The first click on the world parent checks its first child and shows that boss, then
            // returns before the toggle below.
            if (type == RandomBossType.RandomWorldBoss && isopentabtwo == false)
            {
                isopentabtwo = !isopentabtwo;
                ShowSelectTab(RandomBossType.RandomWorldBoss1);
                ShowItemRandomBoss(RandomBossType.RandomWorldBoss1);
                return;
            }
            if (type == RandomBossType.RandomWorldBoss)
            {
                isopentabtwo = !isopentabtwo;
            }
            if (type == RandomBossType.RandomRareBoss || type == RandomBossType.RandomGuildBoss)
            {
                if (isopentabtwo == true)
                {
                    // Plays the world tab's tween to collapse its child list. If the tab has no
                    // tween component, the click returns before the panel switch.
                    GameObject go;
                    m_typeDictionary.TryGetValue(RandomBossType.RandomWorldBoss, out go);
                    IXUITweenTool tween = go.GetComponent<IXUITweenTool>();
                    if (tween == null) return;
                    tween.PlayTween(true, -1);
                    isopentabtwo = false;
                }
            }
            ShowItemRandomBoss(type);
        }

        private void InitView()
        {
            // Returns every pooled child tab and rebuilds the dictionary, so repeated
            // initialisation starts from an empty tab tree.
            uiBehaviour.m_levelTwoPool.ReturnAll(true);
            m_typeDictionary.Clear();
            m_typeDictionary.Add(RandomBossType.RandomWorldBoss, uiBehaviour.m_BossWorldTab.gameObject);
            m_typeDictionary.Add(RandomBossType.RandomRareBoss, uiBehaviour.m_BossRareTab.gameObject);
            m_typeDictionary.Add(RandomBossType.RandomGuildBoss, uiBehaviour.m_BossGuildTab.gameObject);
            BossTable.RowData data = _main_doc.GetBossTableData(_world_doc.WorldBossID);
            if (data == null) return;
            // One child tab is created per entry in the boss row's EnemyID. If a statistics row is
            // missing, an error is logged and no further children are built.
            for (int i = 0; i < data.EnemyID.Length; ++i)
            {
                GameObject objectLevelTwo = uiBehaviour.m_levelTwoPool.FetchGameObject(false);
                IXUILabel lableLevelTwo = objectLevelTwo.transform.Find("T").GetComponent<IXUILabel>();
                IXUILabel lableLevelTwoLight = objectLevelTwo.transform.Find("Selected/SelectedLabel").GetComponent<IXUILabel>();
                IXUISprite spriteLevelTwo = objectLevelTwo.GetComponent<IXUISprite>();

                XEntityStatistics.RowData entityData = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(data.EnemyID[i]);
                if (null == entityData)
                {
                    XSingleton<XDebug>.singleton.AddErrorLog("XEntityStatistics Table Can't Find ID = " + data.EnemyID[i]);
                    return;
                }
                lableLevelTwo.SetText(entityData.Name);
                lableLevelTwoLight.SetText(entityData.Name);
                // Maps the enemy's position to a child type: 0, 1 and 2 become WorldBoss1,
                // WorldBoss2 and WorldBoss3.
                RandomBossType type = RandomBossType.RandomWorldBoss1;
                if (i == 0)
                {
                    type = RandomBossType.RandomWorldBoss1;
                }
                else if (i == 1)
                {
                    type = RandomBossType.RandomWorldBoss2;
                }
                else if (i == 2)
                {
                    type = RandomBossType.RandomWorldBoss3;
                }
                spriteLevelTwo.ID = (ulong)type;
                spriteLevelTwo.RegisterSpriteClickEventHandler(OnTabClick);
                Transform t = m_typeDictionary[RandomBossType.RandomWorldBoss].transform.Find("ChildList");
                objectLevelTwo.transform.parent = t;
                objectLevelTwo.transform.localScale = Vector3.one;
                // Runs after the item is reparented, so childCount includes it. With a sprite
                // height of 40, the first child sits at y -20 and the second at y -60, which
                // stacks the items downward at half-height offsets.
                objectLevelTwo.transform.localPosition = new Vector3(0, -(t.childCount - 0.5f) * spriteLevelTwo.spriteHeight, 0);
                m_typeDictionary.Add(type, objectLevelTwo);
            }
        }

        private void ShowItemRandomBoss(RandomBossType type)
        {
            // Each world child passes its type, its position i, EnemyID[i] and
            // WorldBossSceneList[i] to the world handler and hides the other two panels. Rare and
            // guild only switch visibility. A null boss row leaves the panels unchanged.
            BossTable.RowData data = _main_doc.GetBossTableData(_world_doc.WorldBossID);
            if (data == null) return;
            switch (type)
            {
                case RandomBossType.RandomWorldBoss1:
                    {
                        _randomWorldBossHandler.ShowCurrBoss((uint)type, 0, data.EnemyID[0], (uint)_world_doc.WorldBossSceneList[0]);
                        _randomRareBossHandler.SetVisible(false);
                        _randomGuildBossHandler.SetVisible(false);
                    }
                    break;
                case RandomBossType.RandomWorldBoss2:
                    {
                        _randomWorldBossHandler.ShowCurrBoss((uint)type, 1, data.EnemyID[1], (uint)_world_doc.WorldBossSceneList[1]);
                        _randomRareBossHandler.SetVisible(false);
                        _randomGuildBossHandler.SetVisible(false);
                    }
                    break;
                case RandomBossType.RandomWorldBoss3:
                    {
                        _randomWorldBossHandler.ShowCurrBoss((uint)type, 2, data.EnemyID[2], (uint)_world_doc.WorldBossSceneList[2]);
                        _randomRareBossHandler.SetVisible(false);
                        _randomGuildBossHandler.SetVisible(false);
                    }
                    break;
                case RandomBossType.RandomRareBoss:
                    {
                        _randomWorldBossHandler.SetVisible(false);
                        _randomRareBossHandler.SetVisible(true);
                        _randomGuildBossHandler.SetVisible(false);
                    }
                    break;
                case RandomBossType.RandomGuildBoss:
                    {
                        _randomWorldBossHandler.SetVisible(false);
                        _randomRareBossHandler.SetVisible(false);
                        _randomGuildBossHandler.SetVisible(true);
                    }
                    break;
            }
        }

        private void ShowTab()
        {
            // The world tab depends only on its system being open. The guild and rare tabs also
            // need their global config flag to equal 1.
            uiBehaviour.m_BossWorldTab.SetVisible(XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_RandBoss_WorldBoss));
            uiBehaviour.m_BossGuildTab.SetVisible(XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_RandBoss_GuildBoss) &&
                   XSingleton<XGlobalConfig>.singleton.GetInt("RandomGuildBoss_IsOpen") == 1);//公会boss系統功能开启
            uiBehaviour.m_BossRareTab.SetVisible(XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_RandBoss_RareBoss) &&
                XSingleton<XGlobalConfig>.singleton.GetInt("RandomBoss_IsOpen") == 1);//稀有随机boss
        }

        private void ShowSelectTab(RandomBossType type)
        {
            GameObject go;
            // Types without a tab entry are ignored. For a world child, the parent tab is also
            // checked and expanded, and isopentabtwo is set so the next parent click collapses the
            // list.
            if (m_typeDictionary.TryGetValue(type, out go))
            {
                go.GetComponent<IXUICheckBox>().bChecked = true;
                if (type == RandomBossType.RandomWorldBoss1 || type == RandomBossType.RandomWorldBoss2 || type == RandomBossType.RandomWorldBoss3)
                {
                    ShowSelectParentTab(RandomBossType.RandomWorldBoss);
                    isopentabtwo = true;
                }
            }
        }
        private void ShowSelectParentTab(RandomBossType type)
        {
            GameObject go;
            if (m_typeDictionary.TryGetValue(type, out go))
            {
                go.GetComponent<IXUICheckBox>().bChecked = true;
                IXUIPlayTweenGroup tweenGroup = go.GetComponent<IXUIPlayTweenGroup>();
                if (tweenGroup == null) return;
                // The tween is reset before playing so the expand animation always starts from its
                // beginning.
                tweenGroup.ResetTween(true);
                tweenGroup.PlayTween(true);
            }
        }
        /// <summary>
        /// 随机boss传送界面
        /// </summary>
        public void ShowRandomBoss(RandomBossType type)
        {
            // When hidden, the type is stored before the dialog shows, so OnShow checks the right
            // tab. When already visible, only the panel changes and the tab check is left as it
            // is.
            if (!IsVisible())
            {
                m_SelectType = type;
                SetVisibleWithAnimation(true, null);
            }
            m_SelectType = type;            
            ShowItemRandomBoss(m_SelectType);
        }
    }
}
