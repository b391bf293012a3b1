/*
 * Runs the dragon spirit screen: a list of soul avatar cards on one side, and for the selected
 * soul a 3D model, activation cost, attributes and an unlock track of skills and items. Selecting
 * a card stores the soul id in the shared document as CurSoulId and calls RefreshUI, which reads
 * the document's CurSoulInfo and refills each panel from it. Red point markers on the cards are
 * tracked by soul id so the selected card's marker can be updated without rebuilding the list. The
 * buttons forward activation, use and level-up requests to the document or open the level-up and
 * skill preview handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI.UICommon;
using UILib;
using XMainClient.UI;

namespace XMainClient
{
    internal class XDragonSpiritDlg : DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>
    {
        /// <summary>
        /// Child handler that shows a skill's details; OnClickSkill passes it the skill id, level
        /// and unlocked flag unpacked from the sprite ID.
        /// </summary>
        private XDragonSpiritSkillPreViewHandler m_previewHandler;
        /// <summary>
        /// Child handler that OnLevelUpClicked makes visible; it is created in Init and unloaded in
        /// OnUnload.
        /// </summary>
        private XDragonSpiritLevelUpHandler m_levelUpHandler;
        /// <summary>
        /// The 3D model currently shown, or null; it is rebuilt by FillAvatar and cleared on hide
        /// after the avatar pool is returned.
        /// </summary>
        private XDummy m_dummy = null;
        /// <summary>
        /// Shared dragon spirit document holding the soul list, the selected soul id and the config
        /// lookups used by every Fill method.
        /// </summary>
        private XDragonSpiritDocument m_doc;
        /// <summary>
        /// Id of an activation cost item the player has too few of, or 0 when nothing is missing.
        /// FillCostItems sets it and OnActivedClicked reads it.
        /// </summary>
        private int m_lackItemId;
        /// <summary>
        /// Selection marker on the currently chosen avatar card, so that it can be switched off
        /// when another card is picked.
        /// </summary>
        private GameObject m_curAvatarSelector;
        /// <summary>
        /// Maps soul id to the red point object on that soul's avatar card. FillAvatarIcon fills it
        /// and SetRedPoint reads it; a soul without an entry gets no marker update.
        /// </summary>
        private Dictionary<uint, GameObject> m_soulRedPointDic = new Dictionary<uint, GameObject>();
        public override string fileName
        {
            get { return "GameSystem/DragonSpirit/DragonSpiritDlg"; }
        }

        public override bool autoload
        {
            get { return true; }
        }
        public override bool hideMainMenu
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

        #region override
        protected override void OnLoad()
        {
            base.OnLoad();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            uiBehaviour.m_closedBtn.RegisterClickEventHandler(OnClosedClick);
            uiBehaviour.m_helpBtn.RegisterClickEventHandler(OnHelpClicked);
            uiBehaviour.m_levelUpBtn.RegisterClickEventHandler(OnLevelUpClicked);
            uiBehaviour.m_activeBtn.RegisterClickEventHandler(OnActivedClicked);
            uiBehaviour.m_dragSpr.RegisterSpriteDragEventHandler(RotateDummy);
            uiBehaviour.m_usedBtn.RegisterClickEventHandler(OnUsedClick);
        }

        protected override void OnUnload()
        {
            base.OnUnload();
            DlgHandlerBase.EnsureUnload(ref m_levelUpHandler);
            DlgHandlerBase.EnsureUnload(ref m_previewHandler);
            Return3DAvatarPool();
        }

        protected override void Init()
        {
            base.Init();
            // The document must be cached before either handler is created, because the Fill
            // methods read it on every refresh.
            m_doc = XDragonSpiritDocument.Doc;
            DlgHandlerBase.EnsureCreate(ref m_previewHandler, uiBehaviour.transform, false, this);
            DlgHandlerBase.EnsureCreate(ref m_levelUpHandler, uiBehaviour.transform, false, this);
        }

        protected override void OnHide()
        {
            base.OnHide();
            // The dummy came from the avatar pool, so the reference is dropped once the pool is
            // returned to keep RotateDummy and FillAvatar from using a stale model.
            Return3DAvatarPool();
            m_dummy = null;
            XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_DragonSpirit);
            if (this.m_levelUpHandler != null)
            {
                this.m_levelUpHandler.SetVisible(false);
            }
            if (this.m_previewHandler != null)
            {
                this.m_previewHandler.SetVisible(false);
            }
            // The red point objects belong to pooled cards that are returned on the next line, so
            // the map is emptied to avoid keeping references to recycled objects.
            m_soulRedPointDic.Clear();
            uiBehaviour.m_avatraItemPool.ReturnAll(false);
        }

        protected override void OnShow()
        {
            base.OnShow();
            // The avatar pool is allocated before any model is created; FillAvatar later builds
            // dummies from it and OnHide returns it.
            Alloc3DAvatarPool("XDragonSpiritDlg");
            // With no souls configured there is nothing to select, so the request is skipped and
            // CurSoulId keeps its old value.
            if(m_doc.SoulInfos.Count == 0)
            {
                return;
            }
            // Showing the screen always resets the selection to the first soul in the list and
            // then requests fresh soul data. The panels are not filled here; filling happens when
            // RefreshUI or FillAvatarIcon is called.
            m_doc.CurSoulId = m_doc.SoulInfos[0].ID;
            m_doc.ReqDragonSouleInfo();
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
            RefreshUI();
        }
        #endregion

        /// <summary>
        /// Refills every detail panel for the selected soul. Each Fill method reads from the same
        /// CurSoulInfo, and the method returns early when no soul matches CurSoulId.
        /// </summary>
        public void RefreshUI()
        {
            var info = m_doc.CurSoulInfo;
            if (info == null)
                return;
            FillAvatar(info);
            FillCostItems(info);
            FillTotalAttr();
            FillCurAttr(info);
            FillSkillList(info);
            SetRedPoint(info);
        }

        /// <summary>
        /// The selected soul's red point state is computed once and used for the activate button,
        /// the level-up button and its own card. Every other soul's card is recomputed from that
        /// soul's own info. Cards not yet registered by FillAvatarIcon are skipped.
        /// </summary>
        private void SetRedPoint(DragonSoulInfo info)
        {
            bool isHadRedPoint = info.IsHadRedPoint();
            uiBehaviour.m_activeRedPointGo.SetActive(isHadRedPoint);
            uiBehaviour.m_levelUpRedPointGo.SetActive(isHadRedPoint);
            DragonSoulInfo newInfo;
            var list = m_doc.SoulInfos;
            for (int i = 0; i < list.Count; i++)
            {
                newInfo = list[i];
                if (info.ID == newInfo.ID)
                {
                    if (m_soulRedPointDic.ContainsKey(newInfo.ID))
                        m_soulRedPointDic[newInfo.ID].SetActive(isHadRedPoint);
                }
                else
                {
                    if (m_soulRedPointDic.ContainsKey(newInfo.ID))
                        m_soulRedPointDic[newInfo.ID].SetActive(newInfo.IsHadRedPoint());
                }
            }
        }

        /// <summary>
        /// Rebuilds the vertical list of avatar cards, one per soul, with the lock, red point, icon
        /// and click handler set on each. When isNeedSelectDefault is true, the card whose id
        /// matches CurSoulId is marked and selected through OnSelectAvatarIcon, which also runs
        /// RefreshUI. When it is false, the selection markers on reused cards are left untouched.
        /// </summary>
        public void FillAvatarIcon(bool isNeedSelectDefault = true)
        {
            if (XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
                return;
            var DragonList = m_doc.SoulInfos;
            // The list is filled by calling FakeReturnAll before fetching and ActualReturnAll
            // afterwards, the same pattern every list-filling method here uses.
            uiBehaviour.m_avatraItemPool.FakeReturnAll();
            m_soulRedPointDic.Clear();
            for (int i = 0; i < DragonList.Count; i++)
            {
                var critter = DragonList[i];
                var card = uiBehaviour.m_avatraItemPool.FetchGameObject(false);
                // Cards stack downward from the template position, one template height per row.
                // With TplHeight 100, card 2 sits 200 units below the template.
                card.transform.localPosition = uiBehaviour.m_avatraItemPool.TplPos + new Vector3(0, -uiBehaviour.m_avatraItemPool.TplHeight * i, 0);

                var level = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level;
                // A soul stays locked while its OpenLevel is above the player's level. For
                // example, OpenLevel 40 with player level 35 shows the lock.
                card.transform.Find("lock").gameObject.SetActive(critter.OpenLevel > level);
                var redPointGo = card.transform.Find("RedPoint").gameObject;
                if (redPointGo != null)
                {
                    // The entry is overwritten when the id is already present, so a repeated soul
                    // id keeps only the last card's red point.
                    if(!m_soulRedPointDic.ContainsKey(critter.ID))
                        m_soulRedPointDic.Add(critter.ID, redPointGo);
                    else
                        m_soulRedPointDic[critter.ID] = redPointGo;
                }
                redPointGo.SetActive(critter.IsHadRedPoint());
                var iconSpr = card.transform.Find("HeadIcon").GetComponent<IXUISprite>();
                var bgSpr = card.transform.Find("HeadIcon/p").GetComponent<IXUISprite>();
                var rowData = m_doc.GetSoulLevelUpRow(critter);
                if(rowData != null)
                {
                    var presence = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(rowData.presentId);
                    if (presence != null)
                    {
                        iconSpr.SetSprite(presence.Avatar, presence.Atlas);
                    }
                }
                iconSpr.SetGrey(critter.HistoryMaxLevel != 0);
                bgSpr.SetGrey(critter.HistoryMaxLevel != 0);

                // The click target is the card's root sprite, not the icon. Its ID carries the
                // soul id, which OnSelectAvatarIcon reads back as a uint.
                bgSpr = card.transform.GetComponent<IXUISprite>();
                bgSpr.ID = critter.ID;
                bgSpr.RegisterSpriteClickEventHandler(OnSelectAvatarIcon);

                if(isNeedSelectDefault)
                {
                    var selector = card.transform.Find("Select").gameObject;
                    if (m_doc.CurSoulId == critter.ID)
                    {
                        m_curAvatarSelector = selector;
                        selector.SetActive(true);
                        OnSelectAvatarIcon(bgSpr);
                    }
                    else
                    {
                        selector.SetActive(false);
                    }
                }
            }
            uiBehaviour.m_avatraItemPool.ActualReturnAll(false);
        }

        private void FillAvatar(DragonSoulInfo info)
        {
            if (info == null)
                return;
            // UnityEngine.Random.Range with int bounds excludes the upper bound, so the index
            // falls in 0 to Length-1 and a random bubble line is shown each refresh.
            int index = UnityEngine.Random.Range(0, (info.BubbleContent.Length));
            uiBehaviour.m_sayLab.SetText(info.BubbleContent[index]);

            // Used as the model scale when no level-up row exists for the soul; otherwise the
            // row's ModleScale replaces it.
            float scale = 100;
            var rowData = m_doc.GetSoulLevelUpRow(info);
            if(rowData != null)
            {
                scale = rowData.ModleScale;
                // The previous dummy is passed in so the avatar manager can reuse or replace it. A
                // new dummy is created only when the present id resolves to an entity entry;
                // otherwise m_dummy keeps its earlier value.
                if(XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(rowData.presentId) != null)
                    m_dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, rowData.presentId, uiBehaviour.m_snapshot, m_dummy, 1.0f);

                // Only the first DisplayAngle entry is used, and only as the snapshot's Y
                // rotation. The X and Z angles are kept.
                if(rowData.DisplayAngle != null && rowData.DisplayAngle.Length >= 1)
                {
                    var angle = uiBehaviour.m_snapshot.transform.localEulerAngles;
                    angle.y = rowData.DisplayAngle[0];
                    uiBehaviour.m_snapshot.transform.localEulerAngles = angle;
                }
            }

            uiBehaviour.m_snapshot.transform.localScale = Vector3.one * scale;
            uiBehaviour.m_bossNameLab.SetText(info.Name);
        }

        private void FillTotalAttr()
        {
            // A null list leaves the previous attribute cards on screen; only a non-null list
            // rebuilds the pool.
            var attrList = m_doc.GetTotalAttr();
            if (attrList == null)
                return;
            uiBehaviour.m_totalAttrPool.FakeReturnAll();
            for (int i = 0; i < attrList.Count; i++)
            {
                var changeAttr = attrList[i];
                var card = uiBehaviour.m_totalAttrPool.FetchGameObject(false);
                card.transform.localPosition = uiBehaviour.m_totalAttrPool.TplPos + new Vector3(0, -uiBehaviour.m_totalAttrPool.TplHeight * i, 0);

                card.transform.Find("Num").GetComponent<IXUILabel>().SetText(changeAttr.AttrValue.ToString());
                card.transform.Find("Att").GetComponent<IXUILabel>().SetText(XAttributeCommon.GetAttrStr((int)changeAttr.AttrID));
            }
            uiBehaviour.m_totalAttrPool.ActualReturnAll(false);
        }

        private void FillCurAttr(DragonSoulInfo info)
        {
            if(info == null)
                return;
            // HistoryMaxLevel is the level shown. A value of 0 means the soul is not active yet,
            // so the single-soul attribute list and the max-level mark are cleared.
            uiBehaviour.m_levelLab.SetText(info.HistoryMaxLevel.ToString());
            if(info.HistoryMaxLevel == 0)
            {
                uiBehaviour.m_singleAttrPool.ReturnAll(false);
                uiBehaviour.m_maxLevelGo.SetActive(false);
                return;
            }
            var rowData = m_doc.GetSoulLevelUpRow(info);
            if(rowData == null)
                return;
            uiBehaviour.m_singleAttrPool.FakeReturnAll();
            // Attrs is read as rows of attribute id in column 0 and value in column 1, one card
            // per row.
            for (int i = 0; i < rowData.Attrs.Count; i++)
            {
                var card = uiBehaviour.m_singleAttrPool.FetchGameObject(false);
                card.transform.localPosition = uiBehaviour.m_singleAttrPool.TplPos + new Vector3(0, -uiBehaviour.m_singleAttrPool.TplHeight * i, 0);

                card.transform.Find("Num").GetComponent<IXUILabel>().SetText(rowData.Attrs[i,1].ToString());
                card.transform.Find("Att").GetComponent<IXUILabel>().SetText(XAttributeCommon.GetAttrStr((int)rowData.Attrs[i,0]));
            }
            uiBehaviour.m_singleAttrPool.ActualReturnAll(false);
            // The max-level mark appears once HistoryMaxLevel reaches or passes MaxLevel.
            uiBehaviour.m_maxLevelGo.SetActive(info.HistoryMaxLevel >= info.MaxLevel);
        }

        private void FillSkillList(DragonSoulInfo info)
        {
            if(info == null)
                return;
            // The skill list is expected in ascending Level order. The first loop stops at the
            // first entry above HistoryMaxLevel, so the index found is the last unlocked stage.
            var skillList = m_doc.GetDragonSkillList(info.ID);
            if(skillList.Count == 0)
            {
                XSingleton<XDebug>.singleton.AddErrorLog("Had no skill!!!!! DragonSoulSkill  config");
                return;
            }
            // For example, with stage levels 1, 5 and 10 and HistoryMaxLevel 6, the loop stops at
            // 10 and the index becomes 1, so only the second card shows Open. With HistoryMaxLevel
            // 0, it stays -1 and no card is marked.
            int histroyMaxIndex = -1;
            for (int i = 0; i < skillList.Count; i++)
            {
                if(info.HistoryMaxLevel < skillList[i].Level)
                {
                    break;
                }
                histroyMaxIndex = i;
            }

            uiBehaviour.m_skillItemPool.FakeReturnAll();
            for (int i = 0; i < skillList.Count; i++)
            {
                var skillRowData = skillList[i];
                var card = uiBehaviour.m_skillItemPool.FetchGameObject(false);
                // Skill cards are laid out horizontally, one template width apart, unlike the
                // vertical avatar and attribute lists.
                card.transform.localPosition = uiBehaviour.m_skillItemPool.TplPos + new Vector3(uiBehaviour.m_skillItemPool.TplWidth * i, 0, 0);
                var label = card.transform.Find("Stage").GetComponent<IXUILabel>();
                var openGo = card.transform.Find("Open").gameObject;
                var itemTran = card.transform.Find("ItemTpl");
                var skillTran = card.transform.Find("SkillTpl");
                openGo.SetActive(i == histroyMaxIndex);
                card.transform.Find("lock").gameObject.SetActive(info.HistoryMaxLevel < skillRowData.Level);

                if(info.HistoryMaxLevel < skillRowData.Level)
                {
                    label.SetText(string.Format("[fb3321]{0}[-]", string.Format(XSingleton<XStringTable>.singleton.GetString("LEVEL_REQUIRE_LEVEL"), skillRowData.Level)));
                }
                else
                {
                    label.SetText(string.Format("[a47950]{0}[-]", XSingleton<XStringTable>.singleton.GetString("HadOpen")));
                }
                // Both sub-templates are hidden first, and only the one matching the unlock type
                // is shown again, because the pooled card may still show the other from a previous
                // fill.
                itemTran.gameObject.SetActive(false);
                skillTran.gameObject.SetActive(false);

                // UnLockedSkillOrItem is read as a type in field 0, then either a skill name and
                // skill kind, or an item id and count, in fields 1 and 2.
                var type = int.Parse(skillRowData.UnLockedSkillOrItem[0]);
                if(type == (int)DragonSkillUnlockType.ItemSkill)
                {
                    skillTran.gameObject.SetActive(true);
                    // The skill id is the hash of the configured name string. Field 2 picks the
                    // kind, and that kind decides whether the icon comes from the skill config at
                    // level 1 or from the document's soul skill table.
                    var skillID = XSingleton<XCommon>.singleton.XHash(skillRowData.UnLockedSkillOrItem[1]);
                    var skillLevel = uint.Parse(skillRowData.UnLockedSkillOrItem[2]);
                    string skillIcon = string.Empty;
                    string skillAtlas = string.Empty;
                    if (skillLevel == (uint)DragonSoulSkillTypeEnum.NormalSkill)
                    {
                        SkillList.RowData row = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(skillID, 1u);
                        if (row != null)
                        {
                            skillIcon = row.Icon;
                            skillAtlas = row.Atlas;
                        }
                    }
                    else if (skillLevel == (uint)DragonSoulSkillTypeEnum.PowerSkill)
                    {
                        var soulSkillRow = m_doc.GetSoulSkillInfo(skillID);
                        if (soulSkillRow != null)
                        {
                            skillIcon = soulSkillRow.Icon;
                            skillAtlas = soulSkillRow.Atlas;
                        }
                    }
                    var skillIconSpr = skillTran.Find("Icon").GetComponent<IXUISprite>();
                    skillIconSpr.SetSprite(skillIcon, skillAtlas);
                    // Packs the skill id, kind and unlocked flag into one number that OnClickSkill
                    // takes apart. For example, id 7, kind 2 and unlocked gives 7*100 + 2*10 + 1 =
                    // 721. Decoding is only correct while the kind is below 10.
                    skillIconSpr.ID = skillID * 100ul + skillLevel * 10 +((info.HistoryMaxLevel < skillRowData.Level) ? (ulong)0 : (ulong)1);
                    skillIconSpr.RegisterSpriteClickEventHandler(OnClickSkill);
                    label = skillTran.Find("Text").GetComponent<IXUILabel>();
                    label.SetText(string.Format("Lv {0}", 1));
                }
                else if(type == (int)DragonSkillUnlockType.Item)
                {
                    itemTran.gameObject.SetActive(true);
                    var itemID = int.Parse(skillRowData.UnLockedSkillOrItem[1]);
                    var itemNum = int.Parse(skillRowData.UnLockedSkillOrItem[2]);
                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemTran.gameObject, itemID, itemNum);
                    var iconSpr = itemTran.Find("Icon").GetComponent<IXUISprite>();
                    iconSpr.ID = (ulong)itemID;
                    iconSpr.RegisterSpriteClickEventHandler(OnClickTips);
                }
            }
            // The scroll view is reset before unused cards are returned, so a changed card count
            // starts from the beginning of the track.
            uiBehaviour.m_skillScrollView.ResetPosition();
            uiBehaviour.m_skillItemPool.ActualReturnAll(false);
        }

        private void FillCostItems(DragonSoulInfo info)
        {
            if (info == null)
                return;
            // The missing-item id and the button states are reset on every call, so switching to
            // another soul never carries over the previous soul's missing item.
            m_lackItemId = 0;
            uiBehaviour.m_usedBtn.SetVisible(false);
            // An active soul (HistoryMaxLevel above 0) shows only the level-up button. An inactive
            // soul shows the cost items and the activate button, and the cost list is built only
            // for it.
            uiBehaviour.m_levelUpBtn.SetVisible(info.HistoryMaxLevel != 0);
            uiBehaviour.m_needItemParentGo.SetActive(!(info.HistoryMaxLevel != 0));
            uiBehaviour.m_activeBtn.SetVisible(!(info.HistoryMaxLevel != 0));
            if (info.HistoryMaxLevel > 0)
                return;

            uiBehaviour.m_costItemPool.FakeReturnAll();
            for (int i = 0; i < info.CostItem.Count; i++)
            {
                var item = uiBehaviour.m_costItemPool.FetchGameObject(false);
                item.transform.localPosition = uiBehaviour.m_costItemPool.TplPos + new Vector3(uiBehaviour.m_costItemPool.TplWidth * i, 0, 0);
                var id = (int)info.CostItem[i,0];
                var needNum = (int)info.CostItem[i,1];
                var ownNum = (uint)XBagDocument.BagDoc.GetItemCount(id);
                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, id, needNum, true);
                var label = item.transform.Find("Num").GetComponent<IXUILabel>();
                // Owned versus needed is shown red when short and green otherwise, for example 2/3
                // in red. When several items are short, m_lackItemId keeps the last one in list
                // order.
                if (ownNum < needNum)
                {
                    m_lackItemId = id;
                    label.SetText(string.Format("[ff0000]{0}[-]/{1}", ownNum, needNum));
                }
                else
                {
                    label.SetText(string.Format("[00ff00]{0}[-]/{1}", ownNum, needNum));
                }


                var icon = item.transform.Find("Icon").GetComponent<IXUISprite>();
                icon.ID = (ulong)id;
                icon.RegisterSpriteClickEventHandler(OnClickTips);
            }
            uiBehaviour.m_costItemPool.ActualReturnAll(false);
        }
        //event
        private bool OnClosedClick(IXUIButton btn)
        {
            // Hides the dialog through the base class; OnHide then returns the pools and
            // recalculates the system red point.
            SetVisible(false, true);
            return true;
        }

        private bool OnHelpClicked(IXUIButton btn)
        {
            DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_DragonSpirit);
            return true;
        }

        private bool OnLevelUpClicked(IXUIButton btn)
        {
            m_levelUpHandler.SetVisible(true);
            return true;
        }

        private bool OnActivedClicked(IXUIButton btn)
        {
            // Activation is blocked client-side while FillCostItems recorded a missing item. In
            // that case the tip for that item is shown and no request is sent.
            if (m_lackItemId != 0)
            {
                XSingleton<UiUtility>.singleton.LackItemTips(m_lackItemId);
                return false;
            }
            m_doc.ReqDragonSouleActiveOrLevelUp(DragonSoulReqEnum.Actived);
            return true;

        }

        private void OnClickSkill(IXUISprite spr)
        {
            // Reverses the packing done in FillSkillList: 721 gives skill id 721/100 = 7, kind
            // (721%100)/10 = 2 and unlocked flag 721%10 = 1.
            m_previewHandler.Show((uint)(spr.ID / 100), (uint)((spr.ID % 100) / 10), (uint)(spr.ID % 10));
        }

        private void OnClickTips(IXUISprite spr)
        {
            int itemId = (int)spr.ID;
            XSingleton<UiUtility>.singleton.ShowItemAccess(itemId);
        }

        /// <summary>
        /// The sprite ID holds the soul id set in FillAvatarIcon. The old selection marker is
        /// turned off before the new card's marker is turned on, and the panels are then rebuilt
        /// for the new CurSoulId.
        /// </summary>
        private void OnSelectAvatarIcon(IXUISprite spr)
        {
            uint dragonID = (uint)spr.ID;
            m_doc.CurSoulId = dragonID;
            if(m_curAvatarSelector != null)
            {
                m_curAvatarSelector.SetActive(false);
            }
            m_curAvatarSelector = spr.transform.Find("Select").gameObject;
            if (m_curAvatarSelector != null)
            {
                m_curAvatarSelector.SetActive(true);
            }
            RefreshUI();
        }

        private bool OnUsedClick(IXUIButton btn)
        {
            // Sends the Used request for the current soul. The button is hidden by FillCostItems
            // on every refresh, so this only runs if something else shows it.
            m_doc.ReqDragonSouleActiveOrLevelUp(DragonSoulReqEnum.Used);
            return true;
        }

        /// <summary>
        /// Dragging turns the model by half the horizontal drag distance in the opposite direction,
        /// so a 20 unit drag to the right rotates it by -10. A missing or deprecated dummy is
        /// ignored, and the drag is always reported as handled.
        /// </summary>
        public bool RotateDummy(Vector2 delta)
        {
            if (m_dummy != null && !m_dummy.Deprecated)
                XSingleton<X3DAvatarMgr>.singleton.RotateDummy(m_dummy, -delta.x / 2);
            return true;
        }
    }
}
