/*
 * Drives a full-screen dialog that lists the player's mechas, shows the selected one as a
 * rotatable 3D model, and lays out its skills, attributes, chips and action buttons. Setup
 * registers button, list and drag handlers once and fetches the shared XMachineArmorDocument,
 * which answers every data query and sends each operation. On show, selection resets to the first
 * listed mecha and RefreshMachineView rebuilds every panel from _curSelectedMechaId. The public
 * On* methods re-render only the affected panels, and OnUpdate applies pending skin textures once
 * the model has loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient.UI
{
    internal class XMachineArmorDlg : DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>
    {
        /// <summary>
        /// Id of the mecha being shown; 0 means nothing is selected yet. It is compared with the
        /// sprite IDs that OnMachineItemsUpdate stores on each list item.
        /// </summary>
        private uint _curSelectedMechaId = 0;
        MechaBuff.RowData _curMechaBuffData;
        XMachineArmorDocument _doc = null;
        /// <summary>
        /// Ids backing the mecha list; its Count sets how many items MachineWrapContent shows, and
        /// each index maps to one item.
        /// </summary>
        protected List<uint> _showingMechaList = new List<uint>();
        /// <summary>
        /// Filled by UpdateMachineSkills and read by the skill item handlers by index, so it stays
        /// null until a mecha with a nonzero id has been refreshed.
        /// </summary>
        List<MechaSkillData> _curSelectedMachineSkills;
        /// <summary>
        /// The previous dummy is passed back into CreateCommonEntityDummy on each avatar refresh.
        /// RotateDummy, OnUpdate and the fighting animation all act on it.
        /// </summary>
        XDummy _machineDummy = null;
        /// <summary>
        /// Skin texture paths waiting to be applied; OnUpdate consumes them once the model is
        /// loaded, then sets this back to null.
        /// </summary>
        string[] _textureName;
        public override string fileName
        {
            get
            {
                return "GameSystem/MachineArmor/MachineArmorDlg";
            }
        }

        public override int layer
        {
            get
            {
                return (int)UILayer.UIscene;
            }
        }

        public override int group
        {
            get
            {
                return (int)UIGroup.UIground;
            }
        }

        public override bool autoload
        {
            get
            {
                return true;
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

        protected override void Init()
        {
            InitProperties();
        }

        protected override void OnUnload()
        {
            _doc = null;
            if (null != m_Fireworks)
            {
                XSingleton<XFxMgr>.singleton.DestroyFx(m_Fireworks, true);
            }
            DlgHandlerBase.EnsureUnload(ref _machineTipHandler);
            DlgHandlerBase.EnsureUnload(ref _machineChipLevel);
            base.OnUnload();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
        }

        /// <summary>
        /// Timer handle for resetting the fighting animation; 0 means no timer is pending.
        /// </summary>
        private uint _fightingAnimToken = 0;
        protected override void OnHide()
        {
            // Stops a pending animation reset so it cannot fire after the dummy reference below is
            // cleared.
            if (_fightingAnimToken != 0)
            {
                XSingleton<XTimerMgr>.singleton.KillTimer(_fightingAnimToken);
                _fightingAnimToken = 0;
            }
            _showingMechaList.Clear();
            // The avatar pool goes back here and is taken again in OnShow and StackRefresh, so the
            // model exists only while the dialog is visible.
            Return3DAvatarPool();
            _machineDummy = null;
            base.OnHide();
        }

        protected override void OnShow()
        {
            base.OnShow();
            // The pool must be allocated before RefreshView, because UpdateAvatar builds the dummy
            // from m_dummPool.
            Alloc3DAvatarPool("XMachineArmorDlg");
            // Clearing the selection makes UpdateSelectedMachine pick the first listed mecha on
            // every show.
            _curSelectedMechaId = 0;
            _showingMechaList = _doc.GetShowingMechaList();
            RefreshView();
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
            Alloc3DAvatarPool("XMachineArmorDlg");
        }

        /// <summary>
        /// Selection must be settled before the list and the detail panels read
        /// _curSelectedMechaId.
        /// </summary>
        public void RefreshView()
        {
            UpdateSelectedMachine();
            UpdateMachineItems();
            RefreshMachineView();
        }

        XMachineIntroTip _machineTipHandler;
        XMachineChipLevel _machineChipLevel;
        private void InitProperties()
        {
            _doc = XDocuments.GetSpecificDocument<XMachineArmorDocument>(XMachineArmorDocument.uuID);
            // Both helper panels are created under TipRoot and shown on demand: the intro tip from
            // a head icon click, the chip level panel from the upgrade button.
            _machineTipHandler = DlgHandlerBase.EnsureCreate(ref _machineTipHandler, uiBehaviour.TipRoot, false, this);
            _machineChipLevel = DlgHandlerBase.EnsureCreate(ref _machineChipLevel, uiBehaviour.TipRoot, false, this);

            uiBehaviour.UpgradeBtn.RegisterClickEventHandler(OnUpgrade);
            uiBehaviour.PlayedBtn.RegisterClickEventHandler(OnChooseToPlay);
            uiBehaviour.CancelPlayBtn.RegisterClickEventHandler(OnCancelPlay);
            uiBehaviour.CloseBtn.RegisterClickEventHandler(OnClose);
            uiBehaviour.ActiveBtn.RegisterClickEventHandler(OnActiveMecha);
            uiBehaviour.SkinBtn.RegisterClickEventHandler(OnSkinBtnClicked);
            uiBehaviour.HelpBtn.RegisterClickEventHandler(OnGetHelp);
            // Init handlers run once per pooled item transform and only attach click handlers.
            // Update handlers run whenever an item is bound to an index and fill in its data.
            uiBehaviour.MachineWrapContent.RegisterItemInitEventHandler(OnMachineItemsInit);
            uiBehaviour.SkillsWrapContent.RegisterItemInitEventHandler(OnSkillItemsInit);
            uiBehaviour.MachineWrapContent.RegisterItemUpdateEventHandler(OnMachineItemsUpdate);
            uiBehaviour.SkillsWrapContent.RegisterItemUpdateEventHandler(OnSkillItemsUpdate);
            uiBehaviour.DummyRotateSprite.RegisterSpriteDragEventHandler(RotateDummy);
        }

        private bool OnGetHelp(IXUIButton button)
        {
            XCommonHelpTipView.singleton.ShowHelp(XSysDefine.XSys_Machine);

            return true;
        }

        public bool RotateDummy(Vector2 delta)
        {
            if (_machineDummy != null && !_machineDummy.Deprecated)
            {
                // The horizontal drag is negated and halved, so dragging 40 units right turns the
                // model by -20. The Deprecated check skips a dummy that is no longer valid.
                XSingleton<X3DAvatarMgr>.singleton.RotateDummy(_machineDummy, (-delta.x) / 2f);
            }
            return true;
        }

        private bool OnUpgrade(IXUIButton button)
        {
            // The chip level panel opens only when the document has buff data for the selected id.
            var data = _doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
            if (data != null)
            {
                _machineChipLevel.SetVisibleWithParam(data.MechaID, data.MechaLevel);
            }
            return true;
        }

        private void UpdateSelectedMachine()
        {
            // A nonzero selection is kept as is. An empty list gets the default mecha added, so
            // the list and the detail panels always have one entry to show.
            if (_curSelectedMechaId == 0 && _showingMechaList.Count > 0)
            {
                _curSelectedMechaId = _showingMechaList[0];
            }
            else if (_showingMechaList.Count == 0)
            {
                _curSelectedMechaId = XMachineArmorDocument.GetDefaultMahineID();
                _showingMechaList.Add(_curSelectedMechaId);
            }
        }

        private bool OnChooseToPlay(IXUIButton button)
        {
            _doc.SendMechaOperation(_curSelectedMechaId, MechaOpType.MechaOpType_ChooseInFight, 0);
            return true;
        }

        private bool OnCancelPlay(IXUIButton button)
        {
            _doc.SendMechaOperation(_curSelectedMechaId, MechaOpType.MechaOpType_CancelInFight, 0);
            return true;
        }

        private bool OnActiveMecha(IXUIButton button)
        {
            // A positive result is treated as the id of an item still needed and opens the item
            // access view for it. Otherwise the selected id is mapped through
            // GetMechaIDByPresentationID, and activation is sent only for a nonzero result.
            int id = _doc.IsLevelUpConditionsMet(_curSelectedMechaId);
            if (id > 0)
            {
                XSingleton<UiUtility>.singleton.ShowItemAccess(id, null, false);
            }
            else
            {
                uint mechaID = _doc.GetMechaIDByPresentationID(_curSelectedMechaId);
                if (mechaID > 0)
                {
                    _doc.SendMechaOperation(mechaID, MechaOpType.MechaOpType_Active, 0);
                }
            }
            return true;
        }
        private bool OnSkinBtnClicked(IXUIButton button)
        {
            // The skin view opens only when buff data exists for the selected id.
            var data = XMachineArmorDocument.Doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
            if (data != null)
            {
                XMachineSkinView.singleton.SetVisibleWithMechaID(data.MechaID, data.MechaLevel);
            }
            return true;
        }

        private bool OnClose(IXUIButton button)
        {
            SetVisible(false, true);
            return true;
        }

        private void OnSkillItemsInit(Transform itemTransform, int index)
        {
            IXUISprite skillItemSprite = itemTransform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
            skillItemSprite.RegisterSpriteClickEventHandler(OnClickSkillItem);
        }

        private void OnClickSkillItem(IXUISprite uiSprite)
        {
            // The sprite ID holds the skill id that OnSkillItemsUpdate stored on the icon.
            uint skillId = ((uint)uiSprite.ID);
            // Level 1 is used when the skill is not in the selected mecha's skill list.
            uint skillLevel = 1;
            for (int i = 0; i < _curSelectedMachineSkills.Count; ++i)
            {
                if (_curSelectedMachineSkills[i].skillid == skillId)
                {
                    skillLevel = _curSelectedMachineSkills[i].skillLevel;
                    break;
                }
            }
            var machineData = _doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
            if ( machineData!= null)
            {
                // The preview needs the entity row linked by PresentID; without it, or without
                // buff data, nothing opens.
                XEntityStatistics.RowData entityData = XMachineArmorDocument.GetEntityData(machineData.PresentID);
                if (entityData != null)
                {
                    XMachineSkillPreviewView.singleton.SetVisible(true, true);
                    XMachineSkillPreviewView.singleton.UpdateUI(skillId, skillLevel, entityData, machineData.MechaLevel);
                }
            }
        }

        void OnMachineItemsInit(Transform itemTransform, int index)
        {
            IXUISprite headIcon = itemTransform.Find("HeadIcon").GetComponent("XUISprite") as IXUISprite;
            headIcon.RegisterSpriteClickEventHandler(OnClickHeadIcon);
            IXUISprite machineItemSprite = itemTransform.GetComponent("XUISprite") as IXUISprite;
            machineItemSprite.RegisterSpriteClickEventHandler(OnClickMachineItem);
        }

        private void OnClickMachineItem(IXUISprite uiSprite)
        {
            // Clicking the item that is already selected does nothing. Otherwise every visible
            // item is redrawn so the Select marker follows the new id.
            if (uiSprite.ID != _curSelectedMechaId)
            {
                _curSelectedMechaId = (uint)uiSprite.ID;
                _curMechaBuffData = XMachineArmorDocument.Doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
                uiBehaviour.MachineWrapContent.RefreshAllVisibleContents();
                RefreshMachineView();
            }
        }

        private void OnClickHeadIcon(IXUISprite uiSprite)
        {
            // The head icon's ID is the mecha id set in OnMachineItemsUpdate; the tip reads it
            // from Mechaid when shown.
            _machineTipHandler.Mechaid = (uint)uiSprite.ID;
            _machineTipHandler.SetVisible(true);
        }

        private void RefreshBtnsState()
        {
            // Everything starts hidden, so with no buff data for the selection only the skin
            // button can be visible.
            bool bActive = true;
            uiBehaviour.ActiveBtn.gameObject.transform.parent.gameObject.SetActive(false);
            uiBehaviour.UpgradeBtn.gameObject.SetActive(false);
            uiBehaviour.PlayedBtn.gameObject.SetActive(false);

            // The skin button is shown only when the selected mecha has at least one skin, and its
            // red point only then.
            bool haveSkins = XMachineArmorDocument.Doc.GetSkinListByMechaID(_curSelectedMechaId).Count > 0;
            uiBehaviour.SkinBtn.gameObject.SetActive(haveSkins);
            if (haveSkins)
            {
                //红点
                bool bRet = _doc.ThemachinHadRedDot(_curSelectedMechaId);
                uiBehaviour.SkinBtn.gameObject.transform.Find("RedPoint").gameObject.SetActive(bRet);
            }

            bool bFighting = false;
            var data = _doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
            if (data != null)
            {
                // A result of 0 counts as the level-up conditions being met. It lights the red
                // points on both the activate and upgrade buttons.
                int isLevelUpMet = XMachineArmorDocument.Doc.IsLevelUpConditionsMet(_curSelectedMechaId);
                bActive = _doc.MachineNotActivedYet(data.MechaID);
                bFighting = _doc.FightingMechaid == data.MechaID;
                //红点
                uiBehaviour.ActiveBtn.gameObject.transform.Find("RedPoint").gameObject.SetActive(isLevelUpMet == 0);
                uiBehaviour.UpgradeBtn.gameObject.transform.Find("RedPoint").gameObject.SetActive(isLevelUpMet == 0);

                // Not yet activated: only the activation panel shows. Activated: upgrade plus
                // either the play button or, while this mecha is fighting, the cancel button.
                uiBehaviour.ActiveBtn.gameObject.transform.parent.gameObject.SetActive(bActive);
                uiBehaviour.UpgradeBtn.gameObject.SetActive(!bActive);
                uiBehaviour.PlayedBtn.gameObject.SetActive(!bFighting && !bActive);
                uiBehaviour.CancelPlayBtn.gameObject.SetActive(bFighting && !bActive); 

                if (bActive)
                {
                    UpdateActiveItems();
                }
                // Duration text comes from the first buff pair in Buffs (id, level), falling back
                // to 30 when the buff table has no row.
                float fightingTime = 30f;
                BuffTable.RowData Buffdata = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)data.Buffs[0, 0], (int)data.Buffs[0, 1]);
                if (null != Buffdata)
                {
                    fightingTime = Buffdata.BuffDuration;
                }
                uiBehaviour.FightTip.SetText(string.Format(XSingleton<XStringTable>.singleton.GetString("MechaFightingTime"), fightingTime));
                uiBehaviour.ActiveTip.SetText(string.Format(XSingleton<XStringTable>.singleton.GetString("MechaTransformSpan"), fightingTime));
            }
        }

        private bool NeededItemsEnough()
        {
            // Adds each NeedItem pair (item id, count) to a fresh collector with a factor of 1.
            // The result is false when the selection has no level data.
            var mechaLevelDate = _doc.GetMechaLevelDataByPresentation(_curSelectedMechaId);
            if (mechaLevelDate != null)
            {
                XItemRequiredCollector itemRequiredCollector = new XItemRequiredCollector();
                itemRequiredCollector.Init();
                for (int i = 0; i < mechaLevelDate.NeedItem.count; ++i)
                {
                    itemRequiredCollector.GetRequiredItem(mechaLevelDate.NeedItem[i, 0], mechaLevelDate.NeedItem[i, 1], 1f);
                }
                return itemRequiredCollector.bItemsEnough;
            }
            return false;
        }

        private void UpdateActiveItems()
        {
            // Items fetched between FakeReturnAll and ActualReturnAll are the ones kept for this
            // draw; the calls bracket the loop so the pool can reuse objects across refreshes.
            uiBehaviour.ActiveItemsPool.FakeReturnAll();
            var mechaLevelDate = _doc.GetMechaLevelDataByPresentation(_curSelectedMechaId);
            if (mechaLevelDate != null)
            {
                for (int i = 0; i < mechaLevelDate.NeedItem.count; ++i)
                {
                    GameObject go = uiBehaviour.ActiveItemsPool.FetchGameObject();
                    // Each NeedItem row is an item id and a required count. The icon ID stores the
                    // item id so the shared item click handler can resolve it.
                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(go, (int)mechaLevelDate.NeedItem[i, 0],
                        (int)mechaLevelDate.NeedItem[i, 1], true);

                    IXUISprite iconSprite = go.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                    iconSprite.ID = mechaLevelDate.NeedItem[i, 0];
                    iconSprite.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);

                    IXUILabel itemNum = go.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;
                    uint itemId = mechaLevelDate.NeedItem[i, 0];
                    ulong cnt = XBagDocument.BagDoc.GetItemCount((int)itemId);
                    string showStr = cnt + "/" + mechaLevelDate.NeedItem[i, 1];
                    if (cnt < mechaLevelDate.NeedItem[i, 1])
                    {
                        showStr = "[ff0000]" + mechaLevelDate.NeedItem[i, 1] + "[-]";
                    }
                    itemNum.SetText(showStr);

                    // Items sit in a row spaced by the template width; with a width of 80, the
                    // third item (i = 2) sits 160 right of TplPos.
                    go.transform.localPosition = uiBehaviour.ActiveItemsPool.TplPos + (float)i * uiBehaviour.ActiveItemsPool.TplWidth * Vector3.right;
                }
            }
            uiBehaviour.ActiveItemsPool.ActualReturnAll();
        }

        private void UpdateMachineItems()
        {
            int nGroupCount = _showingMechaList.Count;
            // Resizes the list to the current ids and scrolls it back to the start; item contents
            // are filled by OnMachineItemsUpdate.
            uiBehaviour.MachineWrapContent.SetContentCount(nGroupCount);
            uiBehaviour.MachineScrollView.ResetPosition();
        }

        private void UpdateAvatar()
        {
            if (_curSelectedMechaId > 0)
            {
                var data = _doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
                if (data != null)
                {
                    XEntityStatistics.RowData mechaPresetData = XMachineArmorDocument.GetEntityData(data.PresentID);
                    if (mechaPresetData != null)
                    {
                        // The model comes from the entity row linked by the buff data's PresentID
                        // and is drawn into the SnapShot target.
                        _machineDummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, mechaPresetData.PresentID, uiBehaviour.SnapShot, _machineDummy);
                        // A nonzero skin id queues that skin's texture paths for OnUpdate; a skin
                        // without paths clears the queue.
                        uint skinId = _doc.GetCurUsingSkinid(_curSelectedMechaId);
                        if (skinId > 0)
                        {
                            var skinData = XMachineArmorDocument.GetMechaSkinDataBySkinid(skinId);
                            if (skinData != null
                            && skinData.PicPaths != null
                            && skinData.PicPaths.Length > 0)
                            {
                                _textureName = skinData.PicPaths;
                            }
                            else
                            {
                                _textureName = null;
                            }
                        }


                    }
                }
                // The style text is refreshed whenever the id is nonzero, even if no model could
                // be built.
                UpdateStyleTalk();
            }
        }

        void UpdateStyleTalk()
        {
            var commonData = XMachineArmorDocument.GetMechaCommonTableData(_curSelectedMechaId);
            if (commonData != null)
            {
                // While the selected mecha is the one fighting, its fighting motto replaces the
                // style text.
                if (_doc.FightingMechaid == _curSelectedMechaId)
                {
                    uiBehaviour.StyleTip.SetText(commonData.FightingMotto);
                }
                else
                {
                    uiBehaviour.StyleTip.SetText(commonData.Style);
                }

            }
        }

        public override void OnUpdate()
        {
            // Runs every frame but acts only when textures are queued and the dummy's engine
            // object has finished loading. Clearing the field makes the swap happen once per
            // queued skin.
            if (_textureName != null && _machineDummy != null && _machineDummy.RealEntity.EngineObject.IsLoaded)
            {
                _machineDummy.TransforAllTexture(_textureName);
                _textureName = null;
            }
        }

        private void UpdateMachineSkills()
        {
            if (_curSelectedMechaId > 0)
            {
                _doc.GetCurrMaxMechaLevel(_curSelectedMechaId);
                // The skill list is stored for the wrap content handlers and sizes the skill list.
                _curSelectedMachineSkills = _doc.GetMachineSkills(_curSelectedMechaId);
                uiBehaviour.SkillsWrapContent.SetContentCount(_curSelectedMachineSkills.Count);
                uiBehaviour.SkillsScrollView.ResetPosition();
            }
        }

        private void UpdateMachineAttributes()
        {
            if (_curSelectedMechaId > 0)
            {
                var data = _doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
                if (data != null)
                {
                    _doc.GetCurrentChipLevel(data.MechaID, data.MechaLevel);
                    // Upper attributes come from the level-up row looked up with level 0 and chip
                    // 0 for this mecha.
                    MechaLevelUp.RowData levelUpData = XMachineArmorDocument.GetMechaLevelUpData(data.MechaID, 0, 0);
                    uiBehaviour.AttributeTplUp.FakeReturnAll();
                    if (levelUpData != null)
                    {
                        UpdateAttributes(levelUpData.AddAttr, uiBehaviour.AttributeTplUp);
                    }
                    // When no row is found, nothing is fetched between the two calls, so the panel
                    // ends up with no attribute rows.
                    uiBehaviour.AttributeTplUp.ActualReturnAll();
                }
            }
        }

        /// <summary>
        /// Each attributes row is an attribute id and a value. The id's enum name is the string
        /// table key for the label.
        /// </summary>
        private void UpdateAttributes(SeqListRef<uint> attributes, XUIPool pool)
        {
            for (int i = 0; i < attributes.count; i++)
            {
                GameObject obj = pool.FetchGameObject();
                XAttributeDefine attribute = (XAttributeDefine)attributes[i, 0];
                uint num = attributes[i, 1];
                (obj.transform.Find("Left").GetComponent("XUILabel") as IXUILabel).SetText(XSingleton<XStringTable>.singleton.GetString(attribute.ToString()));
                (obj.transform.Find("Right").GetComponent("XUILabel") as IXUILabel).SetText(num.ToString());
                // Rows stack downward by the template height; with a height of 30, row i = 2 sits
                // 60 below TplPos.
                obj.transform.localPosition = pool.TplPos - Vector3.up * (float)pool.TplHeight * i;
            }
        }

        private void ShowNextLevelExtraAttributes()
        {
            if (_curSelectedMechaId > 0)
            {
                var data = _doc.GetMechaBuffDataByMechaID(_curSelectedMechaId);
                if (data != null)
                {
                    // The max level marker shows when the document reports that the selected mecha
                    // cannot be upgraded further.
                    uiBehaviour.ChipMaxLevelObj.SetActive(!_doc.IsCanUpgrade(_curSelectedMechaId));
                    // These extra attributes for the next level are drawn below with the same row
                    // layout as UpdateAttributes.
                    List<AttributeSeq> listExtraAttrs = _doc.GetLevelUpExtraAttrs(data.MechaID, data.MechaLevel);
                    uiBehaviour.AttributeTplDown.FakeReturnAll();
                    for (int i = 0; i < listExtraAttrs.Count; i++)
                    {
                        GameObject obj = uiBehaviour.AttributeTplDown.FetchGameObject();
                        XAttributeDefine attribute = (XAttributeDefine)listExtraAttrs[i].AttributeID;
                        uint num = listExtraAttrs[i].Num;
                        (obj.transform.Find("Left").GetComponent("XUILabel") as IXUILabel).SetText(XSingleton<XStringTable>.singleton.GetString(attribute.ToString()));
                        (obj.transform.Find("Right").GetComponent("XUILabel") as IXUILabel).SetText(num.ToString());
                        obj.transform.localPosition = uiBehaviour.AttributeTplDown.TplPos - Vector3.up * (float)uiBehaviour.AttributeTplDown.TplHeight * i;
                    }
                    uiBehaviour.AttributeTplDown.ActualReturnAll();
                }
            }
        }

        /// <summary>
        /// Indexes past the skill list leave the item untouched. The icon ID is set to the skill id
        /// so OnClickSkillItem can find it.
        /// </summary>
        private void OnSkillItemsUpdate(Transform itemTransform, int index)
        {
            if (index < _curSelectedMachineSkills.Count)
            {
                uint skillId = _curSelectedMachineSkills[index].skillid;
                uint skillLevel = _curSelectedMachineSkills[index].skillLevel;
                var skillConfig = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(skillId, skillLevel);
                if (skillConfig != null)
                {
                    IXUISprite skillItemSprite = itemTransform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                    skillItemSprite.SetSprite(skillConfig.Icon, skillConfig.Atlas);
                    skillItemSprite.ID = (ulong)skillId;
                    IXUILabel skillItemLable = itemTransform.Find("Text").GetComponent("XUILabel") as IXUILabel;
                    // The level label is written only when a skill config exists; the lock marker
                    // below is set either way.
                    skillItemLable.SetText("Lv." + skillLevel);
                }
                itemTransform.Find("Lock").gameObject.SetActive(_curSelectedMachineSkills[index].isLocked);
                itemTransform.Find("CanLearn").gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Refreshes after activation: buttons, list, a celebration effect, and the skill list.
        /// </summary>
        public void OnActive()
        {
            RefreshBtnsState();
            UpdateMachineItems();
            PlayFireWorks();
            UpdateMachineSkills();
        }

        XUtliPoolLib.XFx m_Fireworks = null;
        private void PlayFireWorks()
        {
            // Only one effect is kept: the previous one is destroyed before a new one is created
            // on the UI camera. OnUnload destroys the last one.
            if (null != m_Fireworks)
            {
                XSingleton<XFxMgr>.singleton.DestroyFx(m_Fireworks, true);
            }
            Transform camera = XSingleton<UIManager>.singleton.UIRoot.Find("Camera").transform;
            // The effect path is read from global config under the key shown.
            string fxpath = XSingleton<XGlobalConfig>.singleton.GetValue("WeddingFireworksPath");
            m_Fireworks = XSingleton<XFxMgr>.singleton.CreateUIFx(fxpath, camera);
        }
        /// <summary>
        /// Refreshes after this dialog's mecha is sent into fight; it also plays the fighting
        /// animation and switches the style text.
        /// </summary>
        public void OnFighting()
        {
            RefreshBtnsState();
            UpdateMachineItems();
            OnFightingAnimation();
            UpdateStyleTalk();
        }

        /// <summary>
        /// Refreshes the buttons, list and style text after fighting is cancelled; the animation is
        /// not touched.
        /// </summary>
        public void OnCancelFighting()
        {
            RefreshBtnsState();
            UpdateMachineItems();
            UpdateStyleTalk();
        }

        private void OnFightingAnimation()
        {
            MechaCommon.RowData curCommonData = XMachineArmorDocument.GetMechaCommonTableData(_curSelectedMechaId);
            if (curCommonData != null && _machineDummy != null)
            {
                // The returned clip length sets when the animation is reset. Any earlier timer is
                // killed first, so only the newest one can fire.
                float time = _machineDummy.SetAnimationGetLength(curCommonData.FightingAnim);
                if (_fightingAnimToken != 0)
                {
                    XSingleton<XTimerMgr>.singleton.KillTimer(_fightingAnimToken);
                }
                // With a length of 0 or less, no reset is scheduled.
                if (time > 0)
                {
                    _fightingAnimToken = XSingleton<XTimerMgr>.singleton.SetTimer(time, RefreshAction, null);
                }
            }
        }

        private void RefreshAction(object param)
        {
            // Clearing the token first stops OnHide and the next OnFightingAnimation from killing
            // a timer that has already fired.
            _fightingAnimToken = 0;
            if (_machineDummy != null)
            {
                _machineDummy.ResetAnimation();
            }
        }
        public void OnLevelUp()
        {
            // The chip level panel is updated only while it is open; the main view is always
            // rebuilt.
            if (_machineChipLevel.IsVisible())
                _machineChipLevel.OnLevelUp();
            RefreshMachineView();
        }

        public void OnBreak()
        {
            if (_machineChipLevel.IsVisible())
                _machineChipLevel.OnBreak();
            RefreshMachineView();
        }

        /// <summary>
        /// The order matters in one place: RefreshBtnsState may rebuild the activation items, and
        /// UpdateAvatar queues textures that OnUpdate applies later.
        /// </summary>
        public void RefreshMachineView()
        {
            UpdateMachineItems();
            RefreshBtnsState();
            UpdateMachineSkills();
            UpdateAvatar();
            UpdateMachineAttributes();
            ShowNextLevelExtraAttributes();
        }

        /// <summary>
        /// Redraws only what a skin change affects: the skin button's red point and the model with
        /// its textures.
        /// </summary>
        public void RefreshMachineSkin()
        {
            RefreshBtnsState();
            UpdateAvatar();
        }

        void OnMachineItemsUpdate(Transform itemTransform, int index)
        {
            // Indexes past the list are skipped. Every chip template is hidden first, so an item
            // with no buff data shows no chips.
            if (index < _showingMechaList.Count)
            {
                // Chip children must be named chipTpl0 to chipTpl(count-1) to match the lookups
                // below.
                Transform chips = itemTransform.Find("Chips");
                int count = chips.childCount;
                for (int i = 0; i < count; ++i)
                {
                    chips.Find("chipTpl" + i).gameObject.SetActive(false);
                }

                MechaBuff.RowData data = _doc.GetMechaBuffDataByMechaID(_showingMechaList[index]);
                if (data != null)
                {
                    GameObject redDotObj = itemTransform.Find("RedPoint").gameObject;
                    // As in RefreshBtnsState, a result of 0 turns on this item's red point.
                    int isLevelUpMet = XMachineArmorDocument.Doc.IsLevelUpConditionsMet(data.MechaID);
                    //红点显示
                    if (redDotObj != null)
                    {
                        redDotObj.SetActive(isLevelUpMet == 0);
                    }
                    XEntityStatistics.RowData mechaPresetData = XMachineArmorDocument.GetEntityData(data.PresentID);
                    if (mechaPresetData != null)
                    {
                        (itemTransform.GetComponent("XUISprite") as IXUISprite).ID = (ulong)data.MechaID;

                        // The Select marker reads _curSelectedMechaId, which is why a selection
                        // change redraws all visible items.
                        itemTransform.Find("Select").gameObject.SetActive(data.MechaID == _curSelectedMechaId);
                        Transform fightObj = itemTransform.Find("Fight");
                        _doc.NotActiveMachine(data.MechaID);
                        uint maxlevel = XMachineArmorDocument.Doc.GetCurrMaxMechaLevel(data.MechaID);
                        bool isFighting = (_doc.FightingMechaid == data.MechaID && data.MechaLevel == maxlevel); //將當前等級與最大等級進行比較
                        fightObj.gameObject.SetActive(isFighting);

                        IXUISprite headIcon = itemTransform.Find("HeadIcon").GetComponent("XUISprite") as IXUISprite;
                        headIcon.ID = (ulong)data.MechaID;//将data.mechaid 保存起来

                        XEntityStatistics.RowData entityData = XMachineArmorDocument.GetEntityData(data.PresentID);
                        itemTransform.name = entityData.PresentID.ToString();//把data.presentid 保存起来
                        if (entityData != null)
                        {
                            XEntityPresentation.RowData preData = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(entityData.PresentID);
                            if (preData != null)
                            {
                                headIcon.SetSprite(preData.Avatar, preData.Atlas);
                            }
                            // The head icon is greyed out when NotActiveMachineByID returns false
                            // for this mecha's id and level.
                            headIcon.SetGrey(!_doc.NotActiveMachineByID(data.MechaID, data.MechaLevel));
                        }
                        (itemTransform.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(mechaPresetData.Name);
                        MechaCommon.RowData commonData = XMachineArmorDocument.GetMechaCommonTableData(data.MechaID);
                        if (commonData != null)
                        {
                            (itemTransform.Find("HeadIcon/Quality").GetComponent("XUISprite") as IXUISprite).SetSprite("icondjdj_" + commonData.Quality);
                            (itemTransform.Find("HeadIcon/Frame").GetComponent("XUISprite") as IXUISprite).
                                SetSprite(XSingleton<UiUtility>.singleton.GetItemQualityFrame((int)commonData.Quality));
                        }

                        // 战力
                        double ppt = 0;
                        // Power is the sum of GetPPT over each (attribute, value) pair of the
                        // level-up row for the current level and chip, truncated to a whole
                        // number: for example 120.7 + 30.5 = 151.2 shows as 151.
                        uint curChipId = _doc.GetCurrentChipLevel(data.MechaID, data.MechaLevel);
                        MechaLevelUp.RowData levelUpData1 = XMachineArmorDocument.GetMechaLevelUpData(data.MechaID, data.MechaLevel, curChipId);
                        if (levelUpData1 != null)
                        {
                            for (int j = 0; j < levelUpData1.AddAttr.count; j++)
                            {
                                ppt += XSingleton<XPowerPointCalculator>.singleton.GetPPT(levelUpData1.AddAttr[j, 0], levelUpData1.AddAttr[j, 1]);
                            }
                        }
                        (itemTransform.Find("PowerPoint").GetComponent("XUILabel") as IXUILabel).SetText(((uint)ppt).ToString());

                        int i = 0;
                        // The first MechaLevel chips are lit, capped at the number of templates;
                        // level 3 with 5 templates lights chipTpl0 to chipTpl2 and hides chipTpl3
                        // and chipTpl4.
                        for (; i < data.MechaLevel && i < count; ++i)
                        {
                            chips.Find("chipTpl" + i).gameObject.SetActive(true);
                        }
                        for (; i < count; ++i)
                        {
                            chips.Find("chipTpl" + i).gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }
}
