/*
 * Shows the equipment reforge screen, with the selected item's current attributes on the left, the
 * pending reforged attributes on the right, and the material cost at the bottom. It sends reforge
 * and replace requests through the reforge document. FillContent rebuilds every section from the
 * document and the bag. On show it runs through PlayRightFx, whose timer calls DelayRefresh after
 * m_fxTime, and StackRefresh calls it directly. FillBottom sets m_isLackItem and m_lackedItemId,
 * which OnClickReforge reads, and SetButtonCool makes the reforge and replace buttons share one
 * click cooldown.
 */
using System;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class XEquipReforgeReplaceDlg : DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>
    {
        public override string fileName
        {
            get
            {
                return "ItemNew/EquipReforgeUp";
            }
        }

        public override bool autoload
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

        protected override void OnLoad()
        {
            base.OnLoad();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            uiBehaviour.m_closedBtn.RegisterClickEventHandler(OnCloseClicked);
            uiBehaviour.m_reforgeBtn.RegisterClickEventHandler(OnClickReforge);
            uiBehaviour.m_replaceBtn.RegisterClickEventHandler(OnClickReplace);
        }

        /// <summary>
        /// Unloading destroys the effect and clears the reference, so the next Play call creates a
        /// new one. Hiding only deactivates it and keeps it for reuse.
        /// </summary>
        protected override void OnUnload()
        {
            base.OnUnload();
            if (m_fx != null)
            {
                XSingleton<XFxMgr>.singleton.DestroyFx(m_fx, true);
                m_fx = null;
            }
        }

        protected override void Init()
        {
            base.Init();
            m_doc = XEquipReforgeDoc.Doc;
        }

        protected override void OnHide()
        {
            base.OnHide();
            DeActiveFx();
        }

        /// <summary>
        /// Hiding the title bar here is one-way, since nothing in this class shows it again.
        /// PlayRightFx is the step that fills the content, through its timer.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
            DeActiveFx();
            if(DlgBase<TitanbarView,TitanBarBehaviour>.singleton.IsVisible())
            {
                DlgBase<TitanbarView, TitanBarBehaviour>.singleton.SetVisible(false, true);
            }
            PlayRightFx();
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
            DeActiveFx();
            FillContent();
        }

        private void DeActiveFx()
        {
            if (m_fx != null)
            {
                m_fx.SetActive(false);
            }
        }

        /// <summary>
        /// Creates the effect lazily and reuses it afterwards. Killing the old timer before setting
        /// a new one leaves at most one pending DelayRefresh, so quick repeated plays give a single
        /// refresh m_fxTime seconds after the last one.
        /// </summary>
        public void PlayLeftFx()
        {
            if (m_fx == null)
            {
                m_fx = XSingleton<XFxMgr>.singleton.CreateFx(m_effectPath, null, true);
            }
            else
            {
                m_fx.SetActive(true);
            }
            m_fx.Play(uiBehaviour.m_leftFxParent, Vector3.zero, Vector3.one, 1f, true, false);
            XSingleton<XTimerMgr>.singleton.KillTimer(m_token);
            m_token = XSingleton<XTimerMgr>.singleton.SetTimer(m_fxTime, DelayRefresh, null);
        }

        public void PlayRightFx()
        {
            if (m_fx == null)
            {
                m_fx = XSingleton<XFxMgr>.singleton.CreateFx(m_effectPath, null, true);
            }
            else
            {
                m_fx.SetActive(true);
            }
            m_fx.Play(uiBehaviour.m_rightFxParent, Vector3.zero, Vector3.one, 1f, true, false);
            XSingleton<XTimerMgr>.singleton.KillTimer(m_token);
            m_token = XSingleton<XTimerMgr>.singleton.SetTimer(m_fxTime, DelayRefresh, null);
        }

        /// <summary>
        /// The current power value must be set before FillLeft and FillRight, because both display
        /// it and FillRight compares the pending power against it. A missing or non-equipment
        /// selection gives 0.
        /// </summary>
        private void FillContent()
        {
            XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectUid);
            if ((itemByUID == null) || (itemByUID.Type != ItemType.EQUIP))
            {
                m_ppt = 0;
            }
            else
            {
                XEquipItem equipItem = itemByUID as XEquipItem;
                m_ppt = equipItem.authenticInfo.PPT;
            }

            // SetGameObjectStatus comes first so the right panel and titles match whether a
            // pending result exists before the rows are drawn.
            SetGameObjectStatus();

            FillLeft();

            FillRight();

            FillBottom();

            FillMaybeCanReforgeAttrs();
        }

        /// <summary>
        /// Timer callback. The unused object parameter exists only to fit the timer's signature.
        /// </summary>
        private void DelayRefresh(object o = null)
        {
            FillContent();
        }

        /// <summary>
        /// Rows are centred vertically around the pool origin. For example, 3 rows of height 40
        /// give a start of (2*40)/2 = 40 and positions 40, 0, -40. Integer division can shift an
        /// even count by one unit: 2 rows of height 45 give 22 and -23.
        /// </summary>
        private void FillLeft()
        {
            uiBehaviour.m_attrLeftTplPool.ReturnAll(false);
            if (m_doc.ReforgeDataList.Count == 0)
            {
                return;
            }

            int num2 = ((m_doc.ReforgeDataList.Count - 1) * uiBehaviour.m_attrLeftTplPool.TplHeight) / 2;
            for (int i = 0; i < m_doc.ReforgeDataList.Count; i++)
            {
                GameObject go = uiBehaviour.m_attrLeftTplPool.FetchGameObject(false);
                go.transform.localPosition = new Vector3(0f, (float)(num2 - (uiBehaviour.m_attrLeftTplPool.TplHeight * i)), 0f);
                EquipReforgeData data = m_doc.ReforgeDataList[i];

                string str = string.Format("{0}", XAttributeCommon.GetAttrStr((int)data.AttrId));
                (go.transform.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(str);
                // Attributes with a bonus percentage also get a "+N%" suffix, coloured by the
                // bonus quality. The brackets are colour markup for the label.
                if (data.AddPercent > 0)
                {
                    str = string.Format("[{0}]{1}[-] [{2}]+{3}%[-]", new object[]
			        {
				        data.Color,
                        data.AttrValue,
				        m_doc.GetAttrColor(data.AddQuality),
				        data.AddPercent
			        });
                }
                else
                {
                    str = string.Format("[{0}]{1}[-]", data.Color, data.AttrValue);
                }

                (go.transform.Find("Value").GetComponent("XUILabel") as IXUILabel).SetText(str);
                str = string.Format("{0}/{1}", data.AttrValue, data.MaxValue);
                (go.transform.Find("MaxValue").GetComponent("XUILabel") as IXUILabel).SetText(str);
                go.transform.Find("Progress").GetComponent<IXUIProgress>().value = ((float)data.AttrValue) / ((float)data.MaxValue);

                // Each row has two sprites, a lock and an unlock. Exactly one is visible according
                // to IsLock. Both carry the row index as ID, which OnClickLock and OnClickUnLock
                // use to find the document entry.
                IXUISprite lockSpr = go.transform.Find("Lock/Lock").GetComponent<IXUISprite>();
                lockSpr.ID = (ulong)i;
                lockSpr.RegisterSpriteClickEventHandler(OnClickLock);
                lockSpr.SetVisible(data.IsLock);

                IXUISprite unLock = go.transform.Find("Lock/UnLock").GetComponent<IXUISprite>();
                unLock.ID = (ulong)i;
                unLock.RegisterSpriteClickEventHandler(OnClickUnLock);
                unLock.SetVisible(!data.IsLock);
            }

            (uiBehaviour.m_leftPPT.transform.Find("Att").GetComponent<IXUILabel>()).SetText(string.Format("{0}{1}", XSingleton<XStringTable>.singleton.GetString("AllPowerPoint"), m_ppt));
        }

        /// <summary>
        /// Builds the pending reforge result with the same centred layout as FillLeft. Here the
        /// lock is only an indicator with no click handler.
        /// </summary>
        private void FillRight()
        {
            uiBehaviour.m_attrRightTplPool.ReturnAll(false);

            int num2 = ((m_doc.ReforgeTempDataList.Count - 1) * uiBehaviour.m_attrRightTplPool.TplHeight) / 2;
            for (int i = 0; i < m_doc.ReforgeTempDataList.Count; i++)
            {
                GameObject go = uiBehaviour.m_attrRightTplPool.FetchGameObject(false);
                go.transform.localPosition = new Vector3(0f, (float)(num2 - (uiBehaviour.m_attrRightTplPool.TplHeight * i)), 0f);
                EquipReforgeData data = m_doc.ReforgeTempDataList[i];

                string str = string.Format("{0}", XAttributeCommon.GetAttrStr((int)data.AttrId));
                (go.transform.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(str);
                if (data.AddPercent > 0)
                {
                    str = string.Format("[{0}]{1}[-] [{2}]+{3}%[-]", new object[]
			        {
				        data.Color,
                        data.AttrValue,
				        m_doc.GetAttrColor(data.AddQuality),
				        data.AddPercent
			        });
                }
                else
                {
                    str = string.Format("[{0}]{1}[-]", data.Color, data.AttrValue);
                }

                (go.transform.Find("Value").GetComponent("XUILabel") as IXUILabel).SetText(str);
                str = string.Format("{0}/{1}", data.AttrValue, data.MaxValue);
                (go.transform.Find("MaxValue").GetComponent("XUILabel") as IXUILabel).SetText(str);
                go.transform.Find("Progress").GetComponent<IXUIProgress>().value = ((float) data.AttrValue) / ((float) data.MaxValue);
                go.transform.Find("Lock").gameObject.SetActive(data.IsLock);
            }

            IXUILabel com = uiBehaviour.m_rightPPT.transform.Find("Att").GetComponent<IXUILabel>();
            // The Up and Down arrows compare the pending power with the current item's power. When
            // the two are equal, neither arrow shows. When player data is absent, the text shows 0
            // and the arrows keep their previous state.
            if (XSingleton<XAttributeMgr>.singleton.XPlayerData != null)
            {
                ulong tempPPT = m_doc.TempPPT;
                com.SetText(string.Format("{0}{1}", XSingleton<XStringTable>.singleton.GetString("AllPowerPoint"), tempPPT));
                uiBehaviour.m_rightPPT.transform.Find("Up").gameObject.SetActive(tempPPT > m_ppt);
                uiBehaviour.m_rightPPT.transform.Find("Down").gameObject.SetActive(tempPPT < m_ppt);
            }
            else
            {
                com.SetText(string.Format("{0}{1}", XSingleton<XStringTable>.singleton.GetString("AllPowerPoint"), 0));
            }
        }

        /// <summary>
        /// Row 0 of the requirement table is the primary cost, shown with the gold icon and amount.
        /// Rows 1 and up fill m_itemGoList in order, with slot i showing row i+1. Slots past the
        /// end of the table are drawn empty.
        /// </summary>
        private void FillBottom()
        {
            // The flag is reset before any check, so a cost that has become affordable clears an
            // earlier shortage.
            m_isLackItem = false;
            SeqListRef<uint> needItem = m_doc.GetNeedItem(0UL);

            ulong itemCount = XBagDocument.BagDoc.GetItemCount((int)needItem[0U, 0U]);
            if (needItem[0U, 1U] > itemCount)
            {
                m_isLackItem = true;
                m_lackedItemId = (int)needItem[0U, 0U];
            }

            ItemList.RowData row = XBagDocument.GetItemConf((int)needItem[0U, 0U]);
            if (row != null)
            {
                uiBehaviour.m_goldIcon.SetSprite(row.ItemIcon1[0], row.ItemAtlas1[0], false, false);
            }
            else
            {
                uiBehaviour.m_goldIcon.SetSprite(string.Empty);
            }

            uiBehaviour.m_needGoldLab.SetText(needItem[0U, 1U].ToString());

            for (int i = 0; i < uiBehaviour.m_itemGoList.Count; i++)
            {
                int j = i + 1;
                GameObject go = uiBehaviour.m_itemGoList[i];
                if (!(go == null))
                {
                    if (j >= needItem.Count)
                    {
                        XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(go, (ItemList.RowData)null, 0, false);
                    }
                    else
                    {
                        int itemId = (int)needItem[j, 0];
                        uint num = needItem[j, 1];

                        XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(go, itemId, (int)num, false);
                        itemCount = XBagDocument.BagDoc.GetItemCount(itemId);
                        bool flag = itemCount >= num;
                        // Only the first shortfall found is kept as the item to report. For
                        // example, if row 0 is affordable and rows 2 and 3 are both short,
                        // m_lackedItemId is row 2's item, because row 3 sees m_isLackItem already
                        // set.
                        if (!flag)
                        {
                            if (!m_isLackItem)
                            {
                                m_lackedItemId = (int)needItem[j, 0];
                            }
                            m_isLackItem = true;
                        }
                        (go.transform.Find("Num").GetComponent("XUILabel") as IXUILabel).gameObject.SetActive(true);

                        if(flag)
                        {
                            (go.transform.Find("Num").GetComponent("XUILabel") as IXUILabel).SetText(string.Format(XStringDefineProxy.GetString("COMMON_COUNT_TOTAL_ENOUGH_FMT"), itemCount, needItem[j, 1]));
                        }
                        else
                        {
                            (go.transform.Find("Num").GetComponent("XUILabel") as IXUILabel).SetText(string.Format(XStringDefineProxy.GetString("COMMON_COUNT_TOTAL_NOTENOUGH_FMT"), itemCount, needItem[j, 1]));
                        }
                            

                        IXUISprite com = go.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                        com.ID = needItem[j, 0];
                        // Affordable materials open the normal item click. Missing materials open
                        // the item-access view, which reads the item id back from the sprite's ID.
                        if (flag)
                        {
                            com.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
                        }
                        else
                        {
                            com.RegisterSpriteClickEventHandler(OnGetItemAccess);
                        }
                    }
                }
            }

            // The tip line combines the same-attribute counts returned by the document with a
            // second fixed tip, separated by four spaces.
            int sameNum = 0;
            int itemNum = 0;
            m_doc.GetTheSameAttrInfo(out sameNum, out itemNum);
            string colorStr = string.Format(XSingleton<XStringTable>.singleton.GetString("EquipReforgeTips2"), sameNum, itemNum);
            colorStr = string.Format("{0}    {1}",colorStr, XSingleton<XStringTable>.singleton.GetString("EquipReforgeTips1"));
            uiBehaviour.m_tips2Lab.SetText(colorStr);
        }

        /// <summary>
        /// The right power panel and both column titles appear only while a pending reforge result
        /// exists, so the left column has no title when there is nothing to compare it against.
        /// </summary>
        private void SetGameObjectStatus()
        {
            bool haveOldGo = m_doc.ReforgeTempDataList.Count != 0;
            uiBehaviour.m_rightPPT.SetActive(haveOldGo);
            uiBehaviour.m_leftTitleGo.SetActive(haveOldGo);
            uiBehaviour.m_rightTitleGo.SetActive(haveOldGo);
        }

        private void FillMaybeCanReforgeAttrs()
        {
            uiBehaviour.m_tips1Lab.SetText(m_doc.GetMaybeCanReforgeAttrs());
            uiBehaviour.m_replaceBtn.SetVisible(m_doc.ReforgeTempDataList.Count > 0);
        }

        /// <summary>
        /// Closing with a pending result asks for confirmation first. OnSetVisible then closes both
        /// this dialog and the modal.
        /// </summary>
        private bool OnCloseClicked(IXUIButton btn)
        {
            if (m_doc.ReforgeTempDataList.Count > 0)
            {
                XSingleton<UiUtility>.singleton.ShowModalDialog(XSingleton<UiUtility>.singleton.ReplaceReturn(XSingleton<XStringTable>.singleton.GetString("EquipReforgeReplaceTip2")), XStringDefineProxy.GetString("COMMON_OK"), XStringDefineProxy.GetString("COMMON_CANCEL"), OnSetVisible);
            }
            else
            {
                SetVisible(false, true);
            }
            return true;
        }

        private bool OnSetVisible(IXUIButton btn)
        {
            SetVisible(false, true);
            XSingleton<UiUtility>.singleton.CloseModalDlg();
            return true;
        }

        /// <summary>
        /// Checks run in order: the click cooldown, then the material shortage, which shows a tip
        /// for the first missing item. With no pending result, the request goes straight out. With
        /// one, the confirmation is skipped only when the stored option equals 1.
        /// </summary>
        private bool OnClickReforge(IXUIButton btn)
        {
            if(SetButtonCool((float)m_delayTime))
            {
                return true;
            }

            if (m_isLackItem)
            {
                XSingleton<UiUtility>.singleton.LackItemTips(m_lackedItemId);
                return true;
            }

            if (m_doc.ReforgeTempDataList.Count == 0)
            {
                m_doc.ReqEquipReforge(m_doc.SelectUid, EquipReforgeReqType.Reforge);
            }
            else
            {
                XOptionsDocument specificDocument = XDocuments.GetSpecificDocument<XOptionsDocument>(XOptionsDocument.uuID);
                if (specificDocument.GetValue(XOptionsDefine.OD_NO_REFORGE_CONFIRM) == 1)
                {
                    m_doc.ReqEquipReforge(m_doc.SelectUid, EquipReforgeReqType.Reforge);
                }
                else
                {
                    XSingleton<UiUtility>.singleton.ShowModalDialog(XSingleton<XStringTable>.singleton.GetString("EquipReforgeConfirm"), XStringDefineProxy.GetString(XStringDefine.COMMON_OK), XStringDefineProxy.GetString(XStringDefine.COMMON_CANCEL), DoOK, DoCancel, false, XTempTipDefine.OD_REFORGE_COMFIRM, 50);
                }
            }

            return true;
        }

        /// <summary>
        /// Cancelling still saves the modal's "don't ask again" checkbox, so the choice sticks even
        /// if the reforge is declined.
        /// </summary>
        private bool DoCancel(IXUIButton btn)
        {
            XOptionsDocument specificDocument = XDocuments.GetSpecificDocument<XOptionsDocument>(XOptionsDocument.uuID);
            specificDocument.SetValue(XOptionsDefine.OD_NO_REFORGE_CONFIRM, DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.GetTempTip(XTempTipDefine.OD_REFORGE_COMFIRM) ? 1 : 0, false);
            XSingleton<UiUtility>.singleton.CloseModalDlg();
            return true;
        }

        /// <summary>
        /// The request is sent before the checkbox is read. The option is only updated while the
        /// modal is still visible, because GetTempTip reads from it.
        /// </summary>
        private bool DoOK(IXUIButton btn)
        {
            m_doc.ReqEquipReforge(m_doc.SelectUid, EquipReforgeReqType.Reforge);

            if(DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.IsVisible())
            {
                XOptionsDocument specificDocument = XDocuments.GetSpecificDocument<XOptionsDocument>(XOptionsDocument.uuID);
                specificDocument.SetValue(XOptionsDefine.OD_NO_REFORGE_CONFIRM, DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.GetTempTip(XTempTipDefine.OD_REFORGE_COMFIRM) ? 1 : 0, false);
            }
        
            XSingleton<UiUtility>.singleton.CloseModalDlg();
            return true;
        }

        /// <summary>
        /// Replacing needs a pending result. If the pending power is lower than the current power,
        /// OnReplace sends the request only after the player confirms. Early exits return false,
        /// while the direct send returns true.
        /// </summary>
        private bool OnClickReplace(IXUIButton btn)
        {
            if (SetButtonCool((float)m_delayTime))
            {
                return true;
            }

            if(m_doc.ReforgeTempDataList.Count == 0)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("EquipReforgeNoCanReplaceAttrs"), "fece00");
                return false;
            }

            if (m_doc.TempPPT < m_ppt)
            {
                XSingleton<UiUtility>.singleton.ShowModalDialog(XSingleton<UiUtility>.singleton.ReplaceReturn(XSingleton<XStringTable>.singleton.GetString("EquipReforgeReplaceTip1")), XStringDefineProxy.GetString("COMMON_OK"), XStringDefineProxy.GetString("COMMON_CANCEL"), OnReplace);
                return false;
            }

            m_doc.ReqEquipReforge(m_doc.SelectUid, EquipReforgeReqType.Replace);
            return true;
        }

        private bool OnReplace(IXUIButton btn)
        {
            m_doc.ReqEquipReforge(m_doc.SelectUid, EquipReforgeReqType.Replace);
            XSingleton<UiUtility>.singleton.CloseModalDlg();
            return true;
        }

        private void OnGetItemAccess(IXUISprite iSp)
        {
            int itemID = (int)iSp.ID;

            XSingleton<UiUtility>.singleton.ShowItemAccess(itemID, null, false);
        }

        /// <summary>
        /// Clicking the visible lock icon unlocks that row, changing only the document's local flag
        /// and the two sprites. FillBottom then runs again so the cost rows and tip text are
        /// recomputed from the document. The index check guards against a sprite ID left over from
        /// a longer list.
        /// </summary>
        private void OnClickLock(IXUISprite spr)
        {
            int slot = (int)spr.ID;

            if(slot < m_doc.ReforgeDataList.Count)
            {
                m_doc.ReforgeDataList[slot].IsLock = false;
                spr.transform.parent.Find("UnLock").gameObject.SetActive(true);
                spr.SetVisible(false);

                FillBottom();
            }
        }

        /// <summary>
        /// Locking is refused once the new lock would exceed the limit. For example, with
        /// CanMaxLockNum 2 and 2 rows locked, 2+1 &gt; 2 shows the limit tip and nothing changes.
        /// </summary>
        private void OnClickUnLock(IXUISprite spr)
        {
            int LockSlotsCount = m_doc.GetLockSlotsCount();
            int MaxCanLock = m_doc.CanMaxLockNum;
            if (LockSlotsCount + 1 > MaxCanLock)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("EquipReforgeMaxCanLockedTips"), MaxCanLock), "fece00");
                return;
            }

            int slot = (int)spr.ID;

            if (slot < m_doc.ReforgeDataList.Count)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("EquipReforgeLockTips"), "fece00");
                m_doc.ReforgeDataList[slot].IsLock = true;
                spr.transform.parent.Find("Lock").gameObject.SetActive(true);
                spr.SetVisible(false);

                FillBottom();
            }
        }

        /// <summary>
        /// Returns true while still cooling down, meaning the click should be ignored. Only
        /// accepted clicks move the timestamp. With a 0.5 s delay, a click at 10.0 passes, one at
        /// 10.3 is blocked, and one at 10.6 passes.
        /// </summary>
        private bool SetButtonCool(float time)
        {
            if ((Time.realtimeSinceStartup - m_fLastClickBtnTime) < time)
            {
                return true;
            }

            m_fLastClickBtnTime = Time.realtimeSinceStartup;
            return false;
        }

        private XEquipReforgeDoc m_doc;
        /// <summary>
        /// Path passed to the effect manager when the effect is first created.
        /// </summary>
        private string m_effectPath = "Effects/FX_Particle/UIfx/EquipReforgeUp_Clip01";
        private int m_lackedItemId;
        private float m_delayTime = 0.5f;
        private bool m_isLackItem;
        private float m_fLastClickBtnTime;
        /// <summary>
        /// Power value of the selected equipment, refreshed by FillContent and compared with the
        /// document's pending power in FillRight and OnClickReplace.
        /// </summary>
        private ulong m_ppt;

        private XFx m_fx;
        /// <summary>
        /// Seconds between playing the effect and the timed FillContent.
        /// </summary>
        private float m_fxTime = 0.5f;
        /// <summary>
        /// Handle of the pending DelayRefresh timer, killed before each new one is set.
        /// </summary>
        private uint m_token;
    }
}
