/*
 * Shows a list of point-exchange rewards next to the player's total points and lets each reward be
 * claimed. Init finds the widgets and starts the wrap list empty. OnShow subscribes RefreshInfo to
 * the recharge document and asks for the package info. RefreshInfo then writes the total and sets
 * the list count to the exchange table length, which makes the wrap list call UpdateOneAward for
 * each visible row. OnHide drops the subscription, so a hidden panel gets no refreshes.
 */
using System;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;



namespace XMainClient.UI
{
    internal class ExPackageDlg : DlgHandlerBase
    {
        protected override string FileName
        {
            get { return "Overseas/ThirdStoredFrame"; }
        }

        private XRechargeDocument doc_recharge = null;

        private IXUIWrapContent m_wrapcontent = null;
        private IXUIScrollView m_scrollView = null;
        private IXUILabel m_LabelTotalPoint = null;
        private IXUIButton m_ButtonExPackage = null;

        protected override void Init()
        {
            base.Init();

            this.doc_recharge  = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
            this.m_scrollView = (this.PanelObject.transform.Find("Main/Left/Scroll View").GetComponent("XUIScrollView") as IXUIScrollView);
            this.m_wrapcontent = (this.PanelObject.transform.Find("Main/Left/Scroll View/WrapContain").GetComponent("XUIWrapContent") as IXUIWrapContent);
            // The count stays zero until RefreshInfo runs, so no row is drawn before the package
            // info exists.
            this.m_wrapcontent.SetContentCount(0, false);
            this.m_wrapcontent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(UpdateOneAward));

           
            GameObject go = this.m_wrapcontent.gameObject.transform.Find("tpl").gameObject;
            // The template label's text is kept as a pattern, and each row replaces "{0}" in it
            // with that row's points. A pattern of "Reach {0}" with Points 300 becomes "Reach
            // 300".
            this.m_Text_AwardDesc = (go.transform.Find("p/T").GetComponent("XUILabel") as IXUILabel).GetText();

            this.m_ButtonExPackage = (this.PanelObject.transform.Find("Main/Right/p").GetComponent("XUIButton") as IXUIButton);
            this.m_LabelTotalPoint = (this.PanelObject.transform.Find("Main/Left/T/num").GetComponent("XUILabel") as IXUILabel);
        }
         

        private string m_Text_AwardDesc = "";

        /// <summary>
        /// The wrap list calls this for each shown row. Index reads the exchange table directly, so
        /// it relies on RefreshInfo having set the count to exactly the table length.
        /// </summary>
        private void UpdateOneAward(Transform t, int index)
        {
            XRechargeDocument.ExPackageInfo info = this.doc_recharge.mExPackageInfo;
            XUtliPoolLib.PayPointExchange table  = this.doc_recharge.PayPointExchange;

            XUtliPoolLib.PayPointExchange.RowData rowdata = table.Table[index];
            t.name = rowdata.RewardID.ToString();

            (t.Find("p/Icon/Num").GetComponent("XUILabel") as IXUILabel).SetText(rowdata.Reward.ToString());
            (t.Find("p/T").GetComponent("XUILabel") as IXUILabel).SetText(this.m_Text_AwardDesc.Replace("{0}",rowdata.Points.ToString()));

            IXUIButton btn = (t.Find("btn").GetComponent("XUIButton") as IXUIButton);
            // A claimed reward hides its button. Otherwise the button is shown and its click
            // depends on whether totalPoint reaches the row's Points. Below it, the click only
            // shows a "not enough" tip; at or above it, the click sends the claim for that
            // RewardID. With a total of 250, a 300-point row gives the tip and a 200-point row
            // sends the claim.
            if (info.HasReceivedPayReward((uint)rowdata.RewardID))
            {
                btn.SetVisible(false);
            }
            else
            {
                btn.SetVisible(true);
                btn.SetGrey(info.totalPoint >= rowdata.Points);
                if (info.totalPoint < rowdata.Points)
                {
                    btn.RegisterClickEventHandler(
                        (IXUIButton bt) =>
                        {
                            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ExPackage_TotalPoint_Not_Enough"), "fece00");
                            return true;
                        });
                }
                else
                {
                    btn.RegisterClickEventHandler(
                        (IXUIButton bt) =>
                        {
                            doc_recharge.SendGetExPackageReward((uint)rowdata.RewardID);
                            return true;
                        });
                }
            }
        }

        

        public override void RegisterEvent()
        {
            base.RegisterEvent();

            this.m_ButtonExPackage.RegisterClickEventHandler(
                (IXUIButton btn) => 
                {
                    doc_recharge.RequestExPackage();
                    return true;
                });
        }


        public void RefreshInfo()
        {
            XRechargeDocument.ExPackageInfo info = this.doc_recharge.mExPackageInfo;
            this.m_LabelTotalPoint.SetText( info.totalPoint.ToString());

            this.m_wrapcontent.SetContentCount(this.doc_recharge.PayPointExchange.Table.Length, false);
        }

        protected override void OnShow()
        {
            base.OnShow();

            XRechargeDocument.singleton.ExPackageRegister(this.RefreshInfo);
            // The refresh is subscribed before the request is sent, so the handler is already
            // registered when the reply's refresh arrives.
            XRechargeDocument.singleton.SendGetExPackageInfo();
        }

        protected override void OnHide()
        {
            base.OnHide();
            XRechargeDocument.singleton.ExPackageUnRegister(this.RefreshInfo);
        }  
    }
}
