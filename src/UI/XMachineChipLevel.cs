/*
 * Shows the chip-level panel of one mecha, identified by _mechaid. The panel covers chip progress,
 * one star per mecha level, the attributes gained so far and those of the next chip level, and the
 * items needed for the next step. Once the chip level is full, it also shows the skills of the
 * next mecha level. RefreshView rebuilds all of it from XMachineArmorDocument: it runs on show and
 * again from OnLevelUp and OnBreak. The level-up and break buttons check the document's
 * conditions, then either show item access or send a level-up operation. OnBreak also plays a
 * tween toward the newest star and a particle effect that is created once, hidden on hide and
 * destroyed on unload.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient.UI
{
    internal class XMachineChipLevel : DlgHandlerBase
    {

        #region 属性
        /// <summary>
        /// Path of the UI prefab this handler loads.
        /// </summary>
        protected override string FileName
        {
            get
            {
                return "GameSystem/MachineArmor/MachineChiplevel";
            }
        }
        #endregion


        #region UIPool
        /// <summary>
        /// RefreshView fills each pool below between FakeReturnAll and ActualReturnAll(false), so
        /// every refresh places its objects again from the pool's template position.
        /// </summary>
        public XUIPool StarPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        /// <summary>
        /// Rows in BeforeFrame, filled with the next chip level's attributes only while the chip
        /// level is below its cap.
        /// </summary>
        public XUIPool AttributeTplUp = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        /// <summary>
        /// Rows in AfterFrame for the attributes added so far; their positions are computed from
        /// AttributeTplUp's template position and height.
        /// </summary>
        public XUIPool AttributeTplDown = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        /// <summary>
        /// Needed-item slots, laid out left to right in one row.
        /// </summary>
        public XUIPool ActiveItemsPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        /// <summary>
        /// Skill icons of the next mecha level, laid out three per row.
        /// </summary>
        public XUIPool SkillPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        #endregion

        #region 成员变量
        UILib.IXUIButton _closebtn;
        UILib.IXUIButton _LevelUpbtn;
        UILib.IXUIButton _breakBtn;
        UILib.IXUIButton _viewBtn;
        Transform _chipLineTransform;
        /// <summary>
        /// Set by SetVisibleWithParam before showing; every document query in this class is keyed
        /// by it.
        /// </summary>
        uint _mechaid;
        /// <summary>
        /// RefreshView overwrites this with the document's current maximum mecha level. That value
        /// also sets the star count and the target of the break tween.
        /// </summary>
        uint _mechaLevel;
        GameObject _emptyAttr;
        Transform _skillParent;
        UILib.IXUITweenTool _effectTween;
        UILib.IXUILabel _activeLabel;
        private XFx _breakEffect;
        private Transform _chipLevelMost;
        /// <summary>
        /// Start point of the break tween; OnBreak shifts it right by one star width per level
        /// above the first.
        /// </summary>
        private Vector3 _tweenPosInit = new Vector3(-466.0f, 192.0f, 0.0f);
        #endregion

        /// <summary>
        /// Break glow on the chip line, shown under exactly the same test as the break button.
        /// </summary>
        private GameObject _breakFxObj;

        protected override void Init()
        {
            base.Init();
            // InitProperties caches every widget and sets up all pools, so it must run before the
            // first RefreshView.
            InitProperties();  
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();    
        }

        protected override void OnShow()
        {
            base.OnShow();
            RefreshView();
        }

        /// <summary>
        /// Skills behind the grid. OnClickSkillItem indexes it by the ID stored on each icon, so it
        /// must stay the list the grid was built from.
        /// </summary>
        private List<MechaSkillData> _skillList;
        void RefreshView()
        {
            // A result of 0 means the conditions are met and lights both red points; the button
            // handlers treat a positive result as a reason to show item access instead.
            int result = XMachineArmorDocument.Doc.IsLevelUpConditionsMet(_mechaid);
            _breakBtn.gameObject.transform.Find("RedPoint").gameObject.SetActive(result == 0);
            _LevelUpbtn.gameObject.transform.Find("RedPoint").gameObject.SetActive(result == 0);

            _mechaLevel = XMachineArmorDocument.Doc.GetCurrMaxMechaLevel(_mechaid);
            uint currChipLevel = XMachineArmorDocument.Doc.GetCurrentChipLevel(_mechaid, _mechaLevel);
            uint currMaxLevelChipLevel = XMachineArmorDocument.GetMaxChipLevelByMechaIDAndLevel(_mechaid, _mechaLevel);
            UInt32 mechaMaxLevel = XMachineArmorDocument.GetMechaMaxLevel(_mechaid);
            // Visibility follows two tests: chip level full (current >= cap for this mecha level)
            // and mecha level below its maximum. Example: chip 5 of 5 at mecha level 2 with
            // maximum 3 shows break button, effect, skill grid, view button and tip, and hides
            // level-up and Highest. At level 3 of 3 only the skill grid and Highest remain.
            _LevelUpbtn.gameObject.SetActive((currChipLevel < currMaxLevelChipLevel));
            _breakBtn.gameObject.SetActive(currChipLevel >= currMaxLevelChipLevel && mechaMaxLevel > _mechaLevel);
            _breakFxObj.SetActive(currChipLevel >= currMaxLevelChipLevel && mechaMaxLevel > _mechaLevel);
            _skillParent.gameObject.SetActive((currChipLevel >= currMaxLevelChipLevel));
            _viewBtn.gameObject.SetActive((mechaMaxLevel > _mechaLevel));
            _activeLabel.gameObject.SetActive((mechaMaxLevel > _mechaLevel));
            _chipLevelMost.gameObject.SetActive(currChipLevel >= currMaxLevelChipLevel && !(mechaMaxLevel > _mechaLevel) );
            _activeLabel.SetText(XSingleton<XStringTable>.singleton.GetString("MechaActiveTip"));
            // The skill grid is rebuilt only when the chip level is full, from the next mecha
            // level's skills; otherwise it keeps its old content under the hidden parent.
            if (currChipLevel >= currMaxLevelChipLevel)
            {
                int skillIdx = 0;
                SkillPool.FakeReturnAll();
                _skillList= XMachineArmorDocument.Doc.GetNextLevelMachineSkills(_mechaid, _mechaLevel + 1);
                for (int i = 0; i < _skillList.Count; i++)
                {
                    // Skills whose change flag is off, or that have no config for their level, get
                    // no icon and take no grid slot.
                    if (!_skillList[i].change)
                    {
                        continue;
                    }

                    SkillList.RowData cfgdata = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(_skillList[i].skillid, _skillList[i].skillLevel);
                    if (cfgdata == null)
                    {
                        continue;
                    }

                    GameObject t = SkillPool.FetchGameObject();
                    UILib.IXUISprite button = t.GetComponent("XUISprite") as UILib.IXUISprite;
                    // The ID holds the list index i, not the grid slot, so skipped skills do not
                    // shift which entry a click opens; the Icon child's ID holds the skill id.
                    button.ID = (ulong)i;
                    button.RegisterSpriteClickEventHandler(new UILib.SpriteClickEventHandler(OnClickSkillItem));
                    UILib.IXUISprite iconSp = t.transform.Find("Icon").GetComponent("XUISprite") as UILib.IXUISprite;
                    iconSp.SetSprite(cfgdata.Icon, cfgdata.Atlas, false);
                    iconSp.ID = (ulong)_skillList[i].skillid;
                    // skillIdx counts only shown icons. Example: skillIdx 4 sits at column 4 % 3 =
                    // 1 and row 4 / 3 = 1, one template width right and one height down.
                    t.transform.localPosition = SkillPool.TplPos + Vector3.right * (skillIdx % 3) * SkillPool.TplWidth - Vector3.up * (skillIdx / 3) * SkillPool.TplHeight;
                    t.transform.Find("Lock").gameObject.SetActive(false);
                    // CanLearn is hidden for new skills, so at most one of the two marks shows.
                    t.transform.Find("CanLearn").gameObject.SetActive(_skillList[i].canLearn && !_skillList[i].isNew);
                    t.transform.Find("New").gameObject.SetActive(_skillList[i].isNew);
                    (t.transform.Find("Text").GetComponent("XUILabel") as UILib.IXUILabel).SetText("Lv." + _skillList[i].skillLevel);
                    skillIdx++;
                }
                SkillPool.ActualReturnAll(false);
            }

            AttributeTplDown.FakeReturnAll();
            List<AttributeSeq> attr = XMachineArmorDocument.Doc.GetCurrAddedAttributes(_mechaid);
            // Empty follows the current list here, but the next-level block below sets it again
            // when the chip level is not full.
            _emptyAttr.SetActive(attr.Count == 0);
            for (int ti = 0; ti < attr.Count;ti++ )
            {
                // Zero-valued entries get no row; the offset still uses the list index ti.
                if (attr[ti].Num == 0)
                {
                    continue;
                }
                GameObject t = AttributeTplDown.FetchGameObject();
                // The attribute enum's name is the string-table key for the label.
                XAttributeDefine attrName = (XAttributeDefine)attr[ti].AttributeID;
                UInt32 atttrValue = attr[ti].Num;
                (t.transform.Find("name").GetComponent("XUILabel") as UILib.IXUILabel).SetText(XSingleton<XStringTable>.singleton.GetString(attrName.ToString()));
                (t.transform.Find("num").GetComponent("XUILabel") as UILib.IXUILabel).SetText(atttrValue.ToString());
                t.transform.localPosition = AttributeTplUp.TplPos - Vector3.up * AttributeTplUp.TplHeight * ti;
            }
            AttributeTplDown.ActualReturnAll(false);

            ActiveItemsPool.FakeReturnAll();
            // Row for going from the current chip level to the next at this mecha level; when
            // there is none, the break button's parent, the levelup section, is hidden.
            MechaLevelUp.RowData data = XMachineArmorDocument.GetLevelUpNeededItem(_mechaid, _mechaLevel, currChipLevel + 1);
            _breakBtn.gameObject.transform.parent.gameObject.SetActive(data != null);
            if (data != null)
            {
                for (int i = 0; i < data.NeedItem.count; ++i)
                {
                    GameObject go = ActiveItemsPool.FetchGameObject();
                    // Each NeedItem row is a pair of item id and count.
                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(go, (int)data.NeedItem[i, 0], (int)data.NeedItem[i, 1], true);
                    go.transform.localPosition = ActiveItemsPool.TplPos + i * ActiveItemsPool.TplWidth * Vector3.right;
                    UILib.IXUISprite button = go.transform.Find("Icon").GetComponent("XUISprite") as UILib.IXUISprite;
                    button.ID = (ulong)data.NeedItem[i, 0];
                    button.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
                    UILib.IXUILabel numLabel = go.transform.Find("Num").GetComponent("XUILabel") as UILib.IXUILabel;
                    UInt32 itemid = data.NeedItem[i, 0];
                    // When the bag holds fewer than needed, the count is rewritten in red color
                    // markup; otherwise the label keeps what DrawItem set.
                    if (XBagDocument.BagDoc.GetItemCount((int)itemid) < data.NeedItem[i, 1])
                    {
                        numLabel.SetText("[ff0000]" + data.NeedItem[i, 1] + "[-]");
                    }
                }
            }
            ActiveItemsPool.ActualReturnAll(false);

            AttributeTplUp.FakeReturnAll();
            if (currChipLevel < currMaxLevelChipLevel)
            {
                // Next chip level's attributes, shown only while the chip level can still rise;
                // Empty is set again from this list.
                List<AttributeSeq> nextattr = XMachineArmorDocument.Doc.GetNextChipLevelAttr(_mechaid, _mechaLevel, true);
                _emptyAttr.SetActive(nextattr.Count==0);
                for (int ti = 0; ti < nextattr.Count; ti++)
                {
                    if (nextattr[ti].Num == 0)
                    {
                        continue;
                    }
                    GameObject t = AttributeTplUp.FetchGameObject();
                    XAttributeDefine attrName = (XAttributeDefine)nextattr[ti].AttributeID;
                    UInt32 atttrValue = nextattr[ti].Num;
                    (t.transform.Find("name").GetComponent("XUILabel") as UILib.IXUILabel).SetText(XSingleton<XStringTable>.singleton.GetString(attrName.ToString()));
                    (t.transform.Find("num").GetComponent("XUILabel") as UILib.IXUILabel).SetText(atttrValue.ToString());
                    t.transform.localPosition = AttributeTplUp.TplPos - Vector3.up * AttributeTplUp.TplHeight * ti;
                }
            }
            AttributeTplUp.ActualReturnAll(false);

            StarPool.FakeReturnAll();
            // One star per mecha level, left to right.
            for (int i = 0; i < _mechaLevel; ++i)
            {
                StarPool.FetchGameObject().transform.localPosition = StarPool.TplPos + i * StarPool.TplWidth * Vector3.right;
            }
            StarPool.ActualReturnAll(false);

            // Chip line children are named p1 to pN, and the first currChipLevel of them are lit.
            // Example: currChipLevel 3 with five children lights p1 to p3 and hides p4 and p5.
            int lengthPS = _chipLineTransform.childCount;
            for (int i = 0; i < lengthPS; ++i)
            {
                if (i < currChipLevel)
                {
                    _chipLineTransform.Find("p" + (i + 1)).gameObject.SetActive(true);
                }
                else
                {
                    _chipLineTransform.Find("p" + (i + 1)).gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Fills pool with one row per entry, each a pair of attribute id and value, stacking rows
        /// downward by the template height.
        /// </summary>
        void UpdateAttributes(SeqListRef<uint> attributes, XUIPool pool)
        {
            for (int i = 0; i < attributes.count; ++i)
            {
                GameObject t = pool.FetchGameObject();
                XAttributeDefine attrName = (XAttributeDefine)attributes[i, 0];
                UInt32 atttrValue = attributes[i, 1];
                (t.transform.Find("name").GetComponent("XUILabel") as UILib.IXUILabel).SetText(XSingleton<XStringTable>.singleton.GetString(attrName.ToString()));
                (t.transform.Find("num").GetComponent("XUILabel") as UILib.IXUILabel).SetText(atttrValue.ToString());
                t.transform.localPosition = pool.TplPos - Vector3.up * pool.TplHeight * i;
            }
        }

        protected override void OnHide()
        {
            // The break effect is hidden rather than destroyed so OnBreak can replay it.
            if (null != _breakEffect)
            {
                _breakEffect.SetActive(false);
            }
            base.OnHide();

            // 更新库中信息
            if (XMachineArmorDlg.singleton.IsVisible())
            {
                XMachineArmorDlg.singleton.RefreshMachineView();
            }
        }

        public override void OnUnload()
        {
            if (_breakEffect != null)
            {
                // Destroying and then clearing the reference makes a later OnBreak create a fresh
                // effect.
                XSingleton<XFxMgr>.singleton.DestroyFx(_breakEffect, true);
            }
            _breakEffect = null;
            base.OnUnload();
        }

        public void SetVisibleWithParam(uint mechaid, uint mechaLevel)
        {
            // _mechaid must be set before showing because RefreshView reads it; RefreshView then
            // replaces the mechaLevel argument with the document's current maximum.
            _mechaid = mechaid;
            _mechaLevel = mechaLevel;
            SetVisible(true);
        }

        /// <summary>
        /// 进阶后
        /// </summary>
        public void OnLevelUp()
        {
            RefreshView();
        }

        /// <summary>
        /// 突破后
        /// </summary>
        public void OnBreak()
        {
            // RefreshView runs first so _mechaLevel is already the new level when the tween target
            // is computed. Example: at new level 3 the end point is the start plus two star
            // widths, over the third star.
            RefreshView();

            _effectTween.ResetTweenByGroup(true, 1);
            _effectTween.SetPositionTweenPos(1, Vector3.zero, this._tweenPosInit + Vector3.right * StarPool.TplWidth * (this._mechaLevel - 1));
            _effectTween.PlayTween(true, -1f);

            // The effect is created under Bg on the first break and replayed on later ones.
            if (_breakEffect == null)
            {
                _breakEffect = XSingleton<XFxMgr>.singleton.CreateUIFx("Effects/FX_Particle/UIfx/UI_MachineBreakView", transform.Find("Bg"), false);
            }
            else
            {
                _breakEffect.SetActive(true);
                _breakEffect.Play();
            }
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void InitProperties()
        {

            Transform currAttribute = transform.Find("Bg/left/BeforeFrame");
            // AttributeTplUp uses BeforeFrame's label template and AttributeTplDown uses
            // AfterFrame's; RefreshView fills them with next-level and current attributes
            // respectively.
            AttributeTplUp.SetupPool(currAttribute.gameObject, currAttribute.Find("label").gameObject, 4, false);
            Transform nextAttribute = transform.Find("Bg/left/AfterFrame");
            AttributeTplDown.SetupPool(nextAttribute.gameObject, nextAttribute.Find("label").gameObject, 4, false);
            _closebtn = transform.Find("Bg/Close").GetComponent("XUIButton") as UILib.IXUIButton;
            _LevelUpbtn = transform.Find("Bg/levelup/AwakenBtn").GetComponent("XUIButton") as UILib.IXUIButton;
            _breakBtn = transform.Find("Bg/levelup/BreachBtn").GetComponent("XUIButton") as UILib.IXUIButton;
            _viewBtn = transform.Find("Bg/ViewBtn").GetComponent("XUIButton") as UILib.IXUIButton;
            _closebtn.RegisterClickEventHandler(OnClose);
            _LevelUpbtn.RegisterClickEventHandler(OnUpgrade);
            // Both level-up and break buttons route to handlers that run the same check and send
            // the same level-up operation.
            _breakBtn.RegisterClickEventHandler(OnBreak);
            _viewBtn.RegisterClickEventHandler(OpenBreakView);
            Transform items = transform.Find("Bg/levelup");
            ActiveItemsPool.SetupPool(items.gameObject, items.Find("ItemTpl").gameObject, 3, false);
            Transform starts = transform.Find("Bg/left");
            StarPool.SetupPool(starts.gameObject, starts.Find("chipTpl").gameObject, 8, false);
            // Parent of the p1..pN chip markers that RefreshView lights by chip level.
            _chipLineTransform = transform.Find("Bg/Chiplevel/PS");
            _emptyAttr = transform.Find("Bg/left/AfterFrame/Empty").gameObject;
            _skillParent = transform.Find("Bg/left/BeforeFrame/SkillIcon");
            SkillPool.SetupPool(_skillParent.gameObject, _skillParent.Find("SkillTpl").gameObject, 6, false);
            _effectTween = transform.Find("Bg/Chiplevel/PlayTween").GetComponent("XUIPlayTween") as UILib.IXUITweenTool;
            _activeLabel = transform.Find("Bg/BattleTips").GetComponent("XUILabel") as UILib.IXUILabel;
            _chipLevelMost = transform.Find("Bg/Highest");
            _breakFxObj = transform.Find("Bg/Chiplevel/BreachFX").gameObject;
        }

        private void OnClickSkillItem(UILib.IXUISprite uiSprite)
        {
            // ID is the _skillList index set when the grid was built; an index past the list's end
            // is ignored.
            int index = (int)uiSprite.ID;
            if (index < _skillList.Count)
            {

                // The preview needs the mecha's buff row and its entity data; if either is missing
                // nothing opens.
                XUtliPoolLib.MechaBuff.RowData mechaData = XMachineArmorDocument.Doc.GetMechaBuffDataByMechaID(_mechaid);
                if (mechaData != null)
                {
                    XUtliPoolLib.XEntityStatistics.RowData presentation = XMachineArmorDocument.GetEntityData(mechaData.PresentID);
                    if (presentation != null)
                    {
                        XMachineSkillPreviewView.singleton.SetVisible(true, true);
                        XMachineSkillPreviewView.singleton.UpdateUI(_skillList[index].skillid, _skillList[index].skillLevel, presentation, mechaData.MechaLevel);
                    }
                }

            }
        }
        private bool OpenBreakView(UILib.IXUIButton button)
        {
            // Opens the break view for this mecha at the level RefreshView last read.
            XMachineBreakView.singleton.SetVisibleWithMechaIDAndLevel(_mechaid, _mechaLevel);
            return true;
        }
        private bool OnBreak(UILib.IXUIButton button)
        {
            // A positive result shows item access with that value; zero or less sends the level-up
            // request.
            int conditiomet = XMachineArmorDocument.Doc.IsLevelUpConditionsMet(_mechaid);
            if (conditiomet > 0)
            {
                XSingleton<UiUtility>.singleton.ShowItemAccess(conditiomet);
            }
            else
            {
                XMachineArmorDocument.Doc.SendMechaOperation(_mechaid, MechaOpType.MechaOpType_LevelUp);
            }
            return true;
        }

        private bool OnUpgrade(UILib.IXUIButton button)
        {
            // Same check and request as the break button handler.
            int conditiomet = XMachineArmorDocument.Doc.IsLevelUpConditionsMet(_mechaid);
            if (conditiomet > 0)
            {
                XSingleton<UiUtility>.singleton.ShowItemAccess(conditiomet);
            }
            else
            {
                XMachineArmorDocument.Doc.SendMechaOperation(_mechaid, MechaOpType.MechaOpType_LevelUp);
            }
            return true;
        }

        private bool OnClose(UILib.IXUIButton button)
        {
            this.SetVisible(false);
            return true;
        }
    }
}
