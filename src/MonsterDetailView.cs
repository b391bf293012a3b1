/*
 * Shows one monster pet in detail: its model, stars, a progress bar, per-star attributes and the
 * items needed for the next star, and lets the player carry the pet or give items.
 * RefreshMonsterInfo rebuilds every panel from XMonsterPetDocument for a given ID and stores that
 * ID as the document's current selection, which the follow button later reads. Holding the give
 * button sets a flag that OnUpdate turns into throttled SendCostItem calls. PlayFx marks that an
 * item was given, so the next refresh can animate star and attribute changes. Effects are created
 * on show, hidden on hide and destroyed on unload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class MonsterDetailView : DlgHandlerBase
    {
        private IXUISprite m_closeBtn;
        private IUIDummy m_snapshot;
        private XDummy m_dummy;
        private GameObject m_costItem;
        private IXUISprite m_followBtn;
        private IXUILabel m_followBtnLbl;
        private IXUISprite m_giveBtn;
        private IXUISlider m_emotionProcess;
        private IXUILabel m_briefLbl;
        private IXUILabel m_processValue;
        private IXUILabel m_petName;
        private IXUIScrollView m_scroll;
        protected XBillboardComponent _billboard;

        /// <summary>
        /// Every widget is looked up by a fixed child path, so renaming a node in the prefab makes
        /// the matching Find return null and this method throw. The cost-item pool uses the
        /// m_costItem node itself as its template.
        /// </summary>
        protected override void Init() 
        {
            base.Init();
            m_doc = XMonsterPetDocument.Doc;
            m_closeBtn = transform.Find("Right/Close").GetComponent("XUISprite") as IXUISprite;
            m_snapshot = transform.Find("Left/Snapshot").GetComponent("UIDummy") as IUIDummy;
            m_costItem = transform.Find("Right/Bottom/Item").gameObject;
            m_followBtn = transform.Find("Right/Bottom/Follow").GetComponent("XUISprite") as IXUISprite;
            m_followBtnLbl = transform.Find("Right/Bottom/Follow/Label").GetComponent("XUILabel") as IXUILabel;
            m_giveBtn = transform.Find("Right/Bottom/Give").GetComponent("XUISprite") as IXUISprite;
            m_emotionProcess = transform.Find("Right/Process/Slider").GetComponent("XUISlider") as IXUISlider;
            m_briefLbl = transform.Find("Right/IntroScroll/intro").GetComponent("XUILabel") as IXUILabel;
            m_scroll = transform.Find("Right/IntroScroll").GetComponent("XUIScrollView") as IXUIScrollView;
            m_processValue = transform.Find("Right/Process/ProcessValue").GetComponent("XUILabel") as IXUILabel;
            m_petName = transform.Find("Left/Name").GetComponent("XUILabel") as IXUILabel;
            Transform trans = transform.Find("Left/StarTpl");
            // Star icons are cloned from Left/StarTpl into that node's parent, next to the
            // template.
            m_starPool.SetupPool(trans.parent.gameObject, trans.gameObject, 3, true);

            Transform root = transform.Find("Right/AttrTpl");
            m_attrPool.SetupPool(root.parent.gameObject, root.gameObject, 4, true);

            m_itemPool.SetupPool(m_costItem.transform.parent.gameObject, m_costItem, 2, true);
            m_starFxRoot = transform.Find("Left/StarPos");
            m_expBarRoot = transform.Find("Right/Process");
            m_starTween = transform.Find("Left/StarPos").GetComponent("XUIPlayTween") as IXUITweenTool;
            // The red point sits under the give button and is toggled by RefreshMonsterInfo from
            // the next star's table row.
            m_redPoint = ((IUIRect)m_giveBtn).transform.Find("RedPoint").gameObject;
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closeBtn.RegisterSpriteClickEventHandler(OnCloseBtnClicked);
            m_followBtn.RegisterSpriteClickEventHandler(OnFollowBtnClicked);
            // Give uses a press handler rather than a click, so OnGiveBtnPressed gets both press
            // (true) and release (false), and OnUpdate can repeat sends while the button is held.
            m_giveBtn.RegisterSpritePressEventHandler(OnGiveBtnPressed);
        }

        public override void UnRegisterEvent()
        {
            base.UnRegisterEvent();
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
            // Hides every effect on a stack refresh, so none left active from an earlier play
            // stays visible.
            DisableAllFx();
        }

        protected override void OnShow() 
        {
            base.OnShow();
            m_scroll.ResetPosition();
            // Reserves one 3D avatar slot under this view's key. RefreshMonsterInfo draws the
            // model through m_dummPool, and OnHide and OnUnload give the slot back.
            Alloc3DAvatarPool("MonsterDetailView", 1);

            // Each effect is created only once and stopped at once. OnUnload destroys and nulls
            // them, so the next show builds them again.
            if (m_expStarFx==null)
            {
                m_expStarFx = XSingleton<XFxMgr>.singleton.CreateUIFx("Effects/FX_Particle/UIfx/UI_feixing_Clip02", m_starFxRoot, false);
                m_expStarFx.Stop();
            }

            if (m_expBarFx==null)
            {
                m_expBarFx = XSingleton<XFxMgr>.singleton.CreateUIFx("Effects/FX_Particle/UIfx/UI_feixing_Clip01", m_expBarRoot, false);
                m_expBarFx.Stop();
            }

            if (m_heartFx==null)
            {
                m_heartFx = XSingleton<XFxMgr>.singleton.CreateUIFx("Effects/FX_Particle/UIfx/UI_songli", ((IUIRect)m_snapshot).transform.parent, false);
                // Keeps the heart effect's x and y but sets its z to -200.
                m_heartFx.Position = new Vector3(m_heartFx.Position.x, m_heartFx.Position.y, -200f);
                m_heartFx.Stop();
            }

            DisableAllFx();
        }

        protected override void OnHide() 
        {
            base.OnHide();
            // Dropping m_dummy makes the next model build start with no previous dummy. Clearing
            // m_bStatus stops OnUpdate from sending while hidden, and clearing costItem keeps the
            // next refresh from playing give animations.
            m_dummy = null;
            m_bStatus = false;
            Return3DAvatarPool();
            costItem = false;
            DisableAllFx();
        }

        public override void OnUnload()
        {
            base.OnUnload();
            m_dummy = null;
            m_bStatus = false;
            Return3DAvatarPool();
            // Each effect is destroyed only if it exists, because OnShow may not have created it
            // before the unload.
            if (m_expBarFx!=null)
            {
                XSingleton<XFxMgr>.singleton.DestroyFx(m_expBarFx, true);
            }

            if (m_expStarFx!=null)
            {
                XSingleton<XFxMgr>.singleton.DestroyFx(m_expStarFx, true);
            }

            if (m_heartFx!=null)
            {
                XSingleton<XFxMgr>.singleton.DestroyFx(m_heartFx, true);
            }

            for (int i=0;i<m_fxList.Count;i++)
            {
                if (m_fxList[i]!=null)
                {
                    XSingleton<XFxMgr>.singleton.DestroyFx(m_fxList[i], true);
                }
            }

            // The list and fields are cleared after destruction so that OnShow and
            // RefreshMonsterInfo create new effects instead of touching destroyed ones.
            m_fxList.Clear();
            m_expBarFx = null;
            m_expStarFx = null;
            m_heartFx = null;
        }

        /// <summary>
        /// Deactivates every effect but keeps it, including the per-attribute ones in m_fxList;
        /// null entries are skipped.
        /// </summary>
        private void DisableAllFx()
        {
            for (int i=0;i<m_fxList.Count;i++)
            {
                if (m_fxList[i]!=null)
                {
                    m_fxList[i].SetActive(false);
                }
            }

            if (m_expBarFx!=null)
            {
                m_expBarFx.SetActive(false);
            }

            if (m_expStarFx!=null)
            {
                m_expStarFx.SetActive(false);
            }

            if (m_heartFx!=null)
            {
                m_heartFx.SetActive(false);
            }
        }

        void OnCloseBtnClicked(IXUISprite sp)
        {
            SetVisible(false);
        }

        void OnFollowBtnClicked(IXUISprite sp)
        {
            // Cancels any held give, so a press that was never released does not keep sending.
            m_bStatus = false;
            bool carried = m_doc.IsMonsterBeCarried(XMonsterPetDocument.Doc.CurrentSelectMonsterID);
            // Toggles carrying. If the selected monster is already carried it sends 0, otherwise
            // the monster's ID. The ID comes from CurrentSelectMonsterID, which RefreshMonsterInfo
            // sets.
            m_doc.SendCarryMonster(carried ? 0 : XMonsterPetDocument.Doc.CurrentSelectMonsterID);
        }

        public void PlayFx()
        {
            // Needs OnShow to have created m_heartFx first. Setting costItem makes later refreshes
            // animate the star and any changed attribute values, until OnHide clears it.
            m_heartFx.SetActive(true);
            m_heartFx.Play(((IUIRect)m_snapshot).transform.parent);
            costItem = true;
        }

        bool OnGiveBtnPressed(IXUISprite sp, bool state)
        {
            // Stores true on press and false on release; the sending itself happens in OnUpdate.
            m_bStatus = state;
            return true;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // Sends at most one give request per m_cdTime (0.2 s) of real time while the button is
            // held and the document reports MesIsBack. Example: a 1 s hold with MesIsBack staying
            // true gives about five sends.
            if (m_bStatus && m_doc.MesIsBack && (Time.realtimeSinceStartup - m_lastClickTime) >= m_cdTime)
            {
                m_lastClickTime = Time.realtimeSinceStartup;
                m_doc.SendCostItem();
            }
        }

        /// <summary>
        /// Without client info, star and percent stay 0 and no attribute rows are drawn. Name,
        /// model, costs and stars are still drawn from table data.
        /// </summary>
        public void RefreshMonsterInfo(uint memberMonsterID)
        {
            m_doc.CurrentSelectMonsterID = memberMonsterID;
            var clientMonsterInfo = m_doc.GetMonsterClinetInfo(memberMonsterID);
            uint star = 0;
            float percent = 0;
            if (clientMonsterInfo != null)
            {
                star = clientMonsterInfo.monster.star;
                percent = (float)clientMonsterInfo.percent;
            }
            // Table rows are read with the star clamped to 1..6. Star 0 reads the 1-star row, and
            // at star 6 both this and nextLevelData read the 6-star row. If either row is missing
            // the method returns and the previous content stays.
            FollowerMonster.RowData data = m_doc.GetMonsterDataByStar(memberMonsterID, (uint)Mathf.Clamp((float)star,1,6));
            if (data == null)
                return;

            FollowerMonster.RowData nextLevelData = m_doc.GetMonsterDataByStar(memberMonsterID, (uint)Mathf.Clamp((float)(star+1),1,6));
            if (nextLevelData == null)
                return;

            SeqListRef<uint> items = nextLevelData.itemcost;
            // The red point shows only if the next row's starlevel is above the current star and
            // the document's check on that row passes.
            bool showRedPoint = ((nextLevelData.starlevel > star) && m_doc.CheckPetUpdateRedPoint(nextLevelData));
            m_redPoint.SetActive(showRedPoint);
            m_petName.SetText(data.name);
            if (m_doc.IsMonsterBeCarried(memberMonsterID))
            {
                m_followBtnLbl.SetText(XStringDefineProxy.GetString("MonsterPetCancel"));
            }
            else
            {
                m_followBtnLbl.SetText(XStringDefineProxy.GetString("MonsterPetCarry"));
            }
            m_emotionProcess.Value = percent;
            // Percent feeds the slider as is and is shown times 100, rounded to one decimal: 0.456
            // becomes "45.6%".
            m_processValue.SetText((Math.Round((percent*100), 1)).ToString() + "%");
            // The previous m_dummy is passed in, and the returned dummy replaces it.
            m_dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, data.enemyid, (IUIDummy)m_snapshot,m_dummy,1.0f);

            m_itemPool.ReturnAll(false);
            for (int i=0;i<items.Count;i++)
            {
                GameObject costitem = m_itemPool.FetchGameObject(false);
                // Costs come from the next star's row. Slot i sits at x = -160 + i*template width,
                // y = -222; with a width of 100, two items sit at -160 and -60.
                costitem.transform.localPosition = new Vector3((-160) + i*m_itemPool.TplWidth, -222, 0);
                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(costitem, (int)items[i, 0], (int)items[i, 1], true);
                IXUISprite icon = costitem.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                // The icon carries the item ID so OnIconClicked can open that item's access view.
                icon.ID = items[i, 0];
                icon.RegisterSpriteClickEventHandler(OnIconClicked);
                IXUILabel label = costitem.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;
                ulong cur = XBagDocument.BagDoc.GetItemCount((int)items[i, 0]);
                // When the bag holds fewer than required, the count label is rewritten with the
                // required amount in red markup.
                if (cur < items[i, 1])
                {
                    string str = "[ff0000]" + items[i, 1] + "[-]";
                    label.SetText(str);
                }
            }

            m_briefLbl.SetText(XSingleton<UiUtility>.singleton.ReplaceReturn(data.brief));

            m_starPool.ReturnAll(false);
            uint MaxStarLevel = m_doc.GetMonsterMaxLevelByMonsterID(memberMonsterID);
            // Stars are centred with a 30-unit step. An odd maximum starts from 22 and an even one
            // from 35, then shifts left by (max/2)*30 using integer division. Example: max 5 gives
            // -38, -8, 22, 52, 82; max 6 gives -55 to 95.
            int startPosBeginX = (int)(((MaxStarLevel%2)==0)? 35:22);
            // tweenPos is the slot of the star just reached: with max 5 and star 3 it is 22, the
            // third icon.
            Vector3 tweenPos = new Vector3(startPosBeginX - (MaxStarLevel / 2) * 30 + (star - 1) * 30, 168f, 1600f);
            for (int i=0;i<MaxStarLevel;i++)
            {
                GameObject costitem = m_starPool.FetchGameObject(false);
                costitem.transform.localScale = new Vector3(1.6f, 1.6f, 1);
                costitem.transform.localPosition = new Vector3(startPosBeginX - (MaxStarLevel / 2) * 30 + i * 30, 168f, 1600f);
                GameObject unActive = costitem.transform.Find("On").gameObject;
                // Icons below the current star count have their On child shown: star 3 of 5 lights
                // icons 0 to 2.
                costitem.transform.Find("On").gameObject.SetActive(i < star);  
            }

            // The star-fly tween and both bar effects play only after a give, when the star
            // differs from the last drawn value and is not 0. costItem starts false and OnHide
            // clears it, so simply opening the view never animates.
            if (m_expBarFx!=null && m_expStarFx!=null && costItem &&m_currentStar !=star && star !=0)
            {
                // Tweens StarPos from (623, -183) to the new star's slot.
                m_starTween.SetPositionTweenPos(12, new Vector3(623, -183f, 0f), tweenPos);
                m_starTween.ResetTween(true);
                m_starTween.PlayTween(true, -1f);
                m_expStarFx.SetActive(true);
                m_expStarFx.Play();
                m_expBarFx.SetActive(true);
                m_expBarFx.Play();
            }


            // Remembered so that a refresh at the same star after a give plays no star animation.
            m_currentStar = (int)star;
            
            m_attrPool.ReturnAll(false);
            if (clientMonsterInfo != null)
            {
                for (int i = 0; i < clientMonsterInfo.monster.starattr.Count; i++)
                {
                    GameObject attritem = m_attrPool.FetchGameObject(false);
                    attritem.SetActive(true);
                    // Attribute rows stack downwards from y = 94 by the template height.
                    attritem.transform.localPosition = new Vector3(81, 94 - i * m_attrPool.TplHeight, 0);
                    IXUILabel label = attritem.transform.Find("Name").GetComponent("XUILabel") as IXUILabel;
                    uint professionID = ((uint)XSingleton<XAttributeMgr>.singleton.XPlayerData.Profession);
                    AttackType attackType = (AttackType)(int)XSingleton<XEntityMgr>.singleton.RoleInfo.GetByProfID(professionID).AttackType;
                    label.SetText(XAttributeCommon.GetAttrStr((int)clientMonsterInfo.monster.starattr[i].id));
                    uint id = clientMonsterInfo.monster.starattr[i].id;
                    // Attribute id 21 is matched as id 11 for professions whose attack type is
                    // MagicAttack. The name label above still uses the original id.
                    if (id == 21u)
                    {
                        if (attackType == AttackType.MagicAttack)
                        {
                            id = 11u;
                        }
                    }
                    // maxValue adds, for each table row, column 2 of the first attr entry whose id
                    // matches. At max star it covers rows 1..star, below max rows 1..star+1, so it
                    // shows the total reached at the next star. Example: star 2 of 5 with matching
                    // values 10, 20, 30 in rows 1 to 3 gives 60. Missing rows are skipped.
                    uint maxValue = 0;
                    if (star == MaxStarLevel)
                    {
                        for (int j = 1; j <= star; j++)
                        {
                            FollowerMonster.RowData prtData = m_doc.GetMonsterDataByStar(memberMonsterID, (uint)j);
                            if (prtData==null)
                            {
                                continue;
                            }
                            for (int k = 0; k < prtData.attr.Count; k++)
                            {
                                if (prtData.attr[k, 0] != id)
                                {
                                    continue;
                                }
                                maxValue += prtData.attr[k, 2];
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 1; j <= (star + 1); j++)
                        {
                            FollowerMonster.RowData prtData = m_doc.GetMonsterDataByStar(memberMonsterID, (uint)j);
                            if (prtData==null)
                            {
                                continue;
                            }
                            for (int k = 0; k < prtData.attr.Count; k++)
                            {
                                if (prtData.attr[k, 0] != id)
                                {
                                    continue;
                                }
                                maxValue += prtData.attr[k, 2];
                                break;
                            }
                        }
                    }

                    IXUILabel valuelabel = attritem.transform.Find("Name/Value").GetComponent("XUILabel") as IXUILabel;

                    // m_fxList is indexed like the attribute rows; when it is shorter than row i,
                    // a new effect parented to that row is appended and hidden.
                    if (m_fxList.Count > i)
                    {
                        if (m_fxList[i] == null)
                        {
                            XFx fx = XSingleton<XFxMgr>.singleton.CreateUIFx("Effects/FX_Particle/UIfx/UI_mpd_01", attritem.transform, false);
                            fx.SetActive(false);
                        }
                    }
                    else
                    {
                        XFx fx = XSingleton<XFxMgr>.singleton.CreateUIFx("Effects/FX_Particle/UIfx/UI_mpd_01", attritem.transform, false);
                        m_fxList.Add(fx);
                        fx.SetActive(false);
                    }
                    
                    // The old text is read before it is overwritten so a change can be detected.
                    // Example: 40/60 becoming 45/60 after a give plays that row's effect.
                    string str = valuelabel.GetText();
                    valuelabel.SetText(string.Format("{0}/{1}", clientMonsterInfo.monster.starattr[i].value, maxValue));

                    if (costItem && str!= valuelabel.GetText())
                    {
                        XFx fx = m_fxList[i];
                        fx.SetActive(true);
                        fx.Play(attritem.transform);
                    }

                }
            }
        }

        void OnIconClicked(IXUISprite sp)
        {
            // Clears the held-give flag so that opening the item access view stops repeated sends.
            m_bStatus = false;
            XSingleton<UiUtility>.singleton.ShowItemAccess((int)sp.ID);
        }

        XUIPool m_starPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        XUIPool m_attrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        XUIPool m_itemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        /// <summary>
        /// Starts at -1, which matches no star count.
        /// </summary>
        int m_currentStar = -1;
        XFx m_expBarFx;
        Transform m_expBarRoot;
        XFx m_expStarFx;
        Transform m_starFxRoot;
        IXUITweenTool m_starTween;
        List<XFx> m_fxList = new List<XFx>();
        XFx m_heartFx;

        XMonsterPetDocument m_doc;
        GameObject m_redPoint;
        /// <summary>
        /// Set by PlayFx after a give and cleared by OnHide; gates the star and attribute
        /// animations.
        /// </summary>
        bool costItem = false;
        /// <summary>
        /// True while the give button is held down; OnUpdate reads it every frame.
        /// </summary>
        bool m_bStatus = false;
        float m_lastClickTime = 0.0f;  //记录上一次时间
        float m_cdTime = 0.2f;       //间隔时间
    }
}
