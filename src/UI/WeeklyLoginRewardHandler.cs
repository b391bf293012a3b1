/*
 * Builds a weekly login reward panel from data held by the operating-activity document: one card
 * per entry, each with up to six item slots, a downloaded picture, a date range and either a claim
 * button or a status label. Init stores this handler in the document's WeekLoginHandler field.
 * OnShow only sends RequestWeekLoginInfo and sets the top banner. The cards are built by the
 * public Refresh, which reads GetWeeklyLoginData. A claim click sends the card's TaskId through
 * SendReceiveReward. Textures that received a downloaded picture are tracked by TaskId and reset
 * by ClearTextures when the panel unloads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TALNEVEX;
using UILib;
using XUtliPoolLib;

namespace XMainClient.UI
{
    class WeeklyLoginRewardHandler : DlgHandlerBase  
    {
        XOperatingActivityDocument _doc;
        IXUITexture _topBar;
        IXUIButton _ruleBtn;
        IXUILabel _ruleBtnText;

        protected override string FileName { get { return "Overseas/WeekLoginDlg"; } }
        private XUIPool _itemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        Transform listCardRoot;
        XUtliPoolLib.IXImageDownLoadMgr imagemgr;
        /// <summary>
        /// Maps a TaskId to the card texture that received its downloaded picture. Only the first
        /// texture for a given TaskId is kept.
        /// </summary>
        private Dictionary<uint, IXUITexture> _TextureList = new Dictionary<uint, IXUITexture>(); 
        protected override void Init()
        {
            base.Init();
            _doc = XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID);
            // Gives the document a reference to this handler, so the public Refresh can be called
            // from outside once data is available.
            _doc.WeekLoginHandler = this;
            _topBar = PanelObject.transform.Find("Bg0").GetComponent("XUITexture") as IXUITexture;
            _ruleBtn = PanelObject.transform.Find("rule/btn").GetComponent("XUIButton") as IXUIButton;
            _ruleBtnText = PanelObject.transform.Find("rule/t").GetComponent("XUILabel") as IXUILabel;
            _ruleBtnText.SetText(XStringDefineProxy.GetString("Code_Table_ob6_WeekLoginTip01"));

            listCardRoot = PanelObject.transform.Find("ItemList");
            GameObject rewardCardTpl = PanelObject.transform.Find("ItemList/GiftItemTpl").gameObject;
            // Reward cards are produced by _itemPool from the GiftItemTpl template under ItemList.
            _itemPool.SetupPool(listCardRoot.gameObject, rewardCardTpl, 3, false);

        }

        public override void RegisterEvent()
        {
            _ruleBtn.RegisterClickEventHandler(OnRuleBtnClicked);
        }
       
        protected override void OnShow()
        {
            base.OnShow();
            // The info request is sent on every show. The banner changes only if the document
            // already has a texture for the week-login system id; otherwise it keeps whatever it
            // showed before.
            _doc.RequestWeekLoginInfo();
            Texture2D text = _doc.GetTextureBysysid((uint)XSysDefine.XSys_Special_Activity_WeekLogin);
            if(text!=null)
            {
                _topBar.SetRuntimeTex(text);
            }
        }

        protected override void OnHide()
        {
            base.OnHide();
            // Clearing the path on hide leaves the banner empty until a later show sets it again.
            _topBar.SetTexturePath("");
        }

        /// <summary>
        /// For every tracked texture, resets its ID to 0 and removes its runtime texture. The map
        /// is then emptied, so later downloads can register their TaskIds again.
        /// </summary>
        public void ClearTextures()
        {
            foreach (var item in _TextureList)
            {
                var iter = item.Value;
                iter.ID = 0;
                iter.SetRuntimeTex(null);
            }
            _TextureList.Clear();
        }

        public override void OnUnload()
        {
            ClearTextures();
            base.OnUnload();
        }

        public void Refresh()
        {

            SetupRewardPanel();
        }


        private void SetupRewardPanel()
        {
           
            // Pooled cards are handled in two steps around the loop: FakeReturnAll before any card
            // is fetched, and ActualReturnAll after all cards are set up.
            _itemPool.FakeReturnAll();
            List<XOperatingActivityDocument.WeeklyLoginData> rewardList =_doc.GetWeeklyLoginData();
     
            // A null list leaves the panel with no fetched cards.
            if (rewardList!=null)
            {
                for (int i = 0; i < rewardList.Count; ++i)
                {
                    GameObject rewardCard = _itemPool.FetchGameObject();
                    // Cards are laid out in one row at y = -47, with x = TplWidth * i - 273. For
                    // example, with a TplWidth of 250 the cards sit at x = -273, -23 and 227.
                    rewardCard.transform.localPosition = new Vector3(_itemPool.TplWidth * i-273, (float)-47.0, 0);
                    rewardCard.transform.parent = listCardRoot;
                    SetupPanelDetail(rewardCard, rewardList[i]);
                }
            }
            _itemPool.ActualReturnAll();
            
        }

        private void SetupPanelDetail(GameObject rewardCard, XOperatingActivityDocument.WeeklyLoginData data)
        {
            //set Gifts
          
            bool status;
            int iter = 0;
            // Runs six passes, one for each slot from Item0 to Item5; items past the sixth have no
            // slot. status is true only while an item exists. With 4 items, Item0-3 are drawn and
            // Item4-5 are hidden.
            while (iter < 6)
            {
                status = iter < data.Items.Count;
                 GameObject item = rewardCard.transform.Find("Item" + iter).gameObject;
                IXUISprite spr = rewardCard.transform.Find("Item" + iter + "/Icon").GetComponent("XUISprite") as IXUISprite;
                item.SetActive(status);
                if(status)
                {
                    ItemRecord itemdata = data.Items[iter];
                    // Draws the item with its id and count. The sprite's ID keeps the item id, so
                    // the shared OnItemClick handler can tell which item was tapped.
                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, (int)itemdata.itemID, (int)itemdata.itemCount, false);
                    spr.ID = itemdata.itemID;
                    spr.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
                }
                ++iter;
            }
            IXUILabel title = rewardCard.transform.Find("title").GetComponent("XUILabel") as IXUILabel;
            IXUILabel time = rewardCard.transform.Find("time").GetComponent("XUILabel") as IXUILabel;
            IXUITexture texture = rewardCard.transform.Find("event_p").GetComponent("XUITexture") as IXUITexture;
            // The download completes through a callback. The captured card texture gets the
            // picture and is recorded under the card's TaskId only when no texture is stored for
            // that id yet.
            imagemgr = (XUpdater.XUpdater.XGameRoot.GetComponent("XImageDownLoadMgr") as XUtliPoolLib.IXImageDownLoadMgr);
            imagemgr.XDownloadImage(data.Pic, delegate(Texture2D targetTexture) {
                if (texture != null){ 
                    
                    texture.SetRuntimeTex(targetTexture);
                    if (!_TextureList.ContainsKey(data.TaskId))
                    _TextureList.Add(data.TaskId, texture);
                }
                   
            });
           IXUILabel receivesate = rewardCard.transform.Find("status/status_name").GetComponent("XUILabel") as IXUILabel;
             IXUIButton receivebtn = rewardCard.transform.Find("Btn_lingqu/Btn").GetComponent("XUIButton") as IXUIButton;
            IXUILabel fetch = rewardCard.transform.Find("Btn_lingqu/Label").GetComponent("XUILabel") as IXUILabel;
            fetch.SetText(XStringDefineProxy.GetString("SRS_FETCH"));
            title.SetText(XStringDefineProxy.GetString(data.Title));
            // State 0 disables the button; any other state enables it.
            if (data.State==0)
            {
                receivebtn.SetGrey(false);
                receivebtn.SetEnable(false);
            }
            else
            {
                receivebtn.SetEnable(true);
            }
            // The status label's parent is shown only for the already-got and out-of-date states.
            // The button's parent is shown only for the can-get state and for state 0, so a state
            // 0 card shows a disabled button.
            receivesate.gameObject.transform.parent.gameObject.SetActive(WeekLoginType.WEEKLOGIN_ALREADYGET == (WeekLoginType)data.State || WeekLoginType.WEEKLOGIN_OUTOFDATE == (WeekLoginType)data.State);
            receivebtn.gameObject.transform.parent.gameObject.SetActive(WeekLoginType.WEEKLOGIN_CANGET == (WeekLoginType)data.State || data.State==0);
            // Stores the TaskId on the button so OnReceiveBtnClicked can tell which reward was
            // claimed.
            receivebtn.ID = data.TaskId;

            // Only the already-got and out-of-date states write the status text. In any other
            // state the label keeps the text it already had.
            switch((WeekLoginType)data.State)
            {
                case WeekLoginType.WEEKLOGIN_ALREADYGET:
                    {
                        receivesate.SetText(XSingleton<XStringTable>.singleton.GetString("SRS_FETCHED"));
                    }
                    break;
                 case WeekLoginType.WEEKLOGIN_OUTOFDATE:
                    {
                        receivesate.SetText(XSingleton<XStringTable>.singleton.GetString("GET_REWARD_TIME_OUT"));
                    }
                    break;
            }
           
            // Both dates are formatted with the same TIME_FORMAT_YYMMDD string and joined with
            // "-".
            string begintime = XSingleton<UiUtility>.singleton.TimeFormatSince1970(data.BeginDate, XStringDefineProxy.GetString("TIME_FORMAT_YYMMDD"));
            string endtime = XSingleton<UiUtility>.singleton.TimeFormatSince1970(data.EndDate, XStringDefineProxy.GetString("TIME_FORMAT_YYMMDD"));
            time.SetText(begintime + "-" + endtime);
            receivebtn.RegisterClickEventHandler(OnReceiveBtnClicked);
        }

        #region btn callback
        private bool OnRuleBtnClicked(IXUIButton btn)
        {
            XSingleton<UiUtility>.singleton.ShowModalDialog(XStringDefineProxy.GetString("Code_Table_ob6_WeekLoginTip"), XStringDefineProxy.GetString("CloseUp"));
            return true;
        }

        private bool OnReceiveBtnClicked(IXUIButton btn)
        {
            // The button ID holds the card's TaskId, set in SetupPanelDetail. It is narrowed from
            // ulong to uint for the request.
            ulong taskid = btn.ID;
            _doc.SendReceiveReward((uint)taskid);
            return true;
        }

        #endregion

    }
}
