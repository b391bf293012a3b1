/*
 * Shows three reward slots, each with a claim button, and requests their state from the server
 * when the panel is built and each time it is shown. Refresh takes the reply and sets each slot's
 * button sprite and label from that reward's state. A button click passes the button's ID, which
 * is its reward ID from 1 to 3, to the document's claim request.
 */
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
    internal class CbtRewardExchangeFrameHandler : DlgHandlerBase
    {
        /// <summary>
        /// Shared document; Init registers this handler as its view.
        /// </summary>
        private CbtRewardExchangeDocument doc;

        IXUISprite[] m_Btn = new IXUISprite[3];

        IXUISprite[] m_BtnC = new IXUISprite[3];

        IXUILabel[] m_Lab = new IXUILabel[3];

        /// <summary>
        /// Made with the UI tool but not used below.
        /// </summary>
        XUIPool m_NoticePool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        IXUISprite item0;

        protected override string FileName
        {
            get
            {
                return "OperatingActivity/CbtRewardExchange";
            }
        }

        protected override void Init()
        {
            base.Init();
            this.doc = XDocuments.GetSpecificDocument<CbtRewardExchangeDocument>(CbtRewardExchangeDocument.uuID);
            this.doc.view = this;
            // Slot i uses the panel paths "item{i+1}", so button IDs run from 1 to 3.
            for (int i = 0; i < 3; i++)
            {
                this.m_Btn[i] = (base.PanelObject.transform.Find(string.Format("Main/panel/item{0}/Btn", (i + 1).ToString())).GetComponent("XUISprite") as IXUISprite);
                this.m_Btn[i].ID = (ulong)((long)(i + 1));
                this.m_Lab[i] = (base.PanelObject.transform.Find(string.Format("Main/panel/item{0}/Btn/T", (i + 1).ToString())).GetComponent("XUILabel") as IXUILabel);
                this.m_Btn[i].RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnExchangeBtnClick));
            }
            // Only the third slot has this clickable icon. Its fixed ID goes to the shared
            // item-click handler.
            Transform transform1 = base.PanelObject.transform.Find("Main/panel/item3/dragonCoin/Icon");
            item0 = transform1.GetComponent("XUISprite") as IXUISprite;
            item0.ID = (ulong)7;
            item0.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
            RpcC2M_GetCbtRewardInfo rpcC2M_GetCbtRewardInfo = new RpcC2M_GetCbtRewardInfo();
            XSingleton<XClientNetwork>.singleton.Send(rpcC2M_GetCbtRewardInfo);
        }

        /// <summary>
        /// A nonzero result changes nothing, so the buttons keep their previous look.
        /// </summary>
        public void Refresh(GetCbtRewardInfoRes oRes)
        {
            if ((int)oRes.result == 0)
            {
                // Each achievementID must be 1 to 3 because it indexes the three-slot arrays.
                // Reward 2, for example, updates m_Btn[1].
                foreach (AchivementInfo achivementInfo in oRes.rewards)
                {
                    switch (achivementInfo.state)
                    {
                        // Only state 1 gets the "l_button_00" sprite and the plain claim label.
                        // All other states get "l_button_02".
                        case 1:
                            m_Btn[(int)achivementInfo.achivementID - 1].SetSprite("l_button_00");
                            m_Lab[(int)achivementInfo.achivementID - 1].SetText("수령");
                            break;
                        case 2:
                            m_Btn[(int)achivementInfo.achivementID - 1].SetSprite("l_button_02");
                            m_Lab[(int)achivementInfo.achivementID - 1].SetText("수령 완료");
                            break;
                        case 3:
                            m_Btn[(int)achivementInfo.achivementID - 1].SetSprite("l_button_02");
                            m_Lab[(int)achivementInfo.achivementID - 1].SetText("수령 불가");
                            break;
                        default:
                            m_Btn[(int)achivementInfo.achivementID - 1].SetSprite("l_button_02");
                            m_Lab[(int)achivementInfo.achivementID - 1].SetText("수령 불가");
                            break;
                    }
                    // Sets the button ID back to the reward ID, so a click claims this reward.
                    m_Btn[(int)achivementInfo.achivementID - 1].ID = (ulong)achivementInfo.achivementID;
                }
            }
        }

        void OnExchangeBtnClick(IXUISprite uiSprite)
        {
            doc.secdCbtRewardReq((uint)uiSprite.ID);
        }

        protected override void OnShow()
        {
            base.OnShow();

            // Asks again on every show, so states that changed while the panel was hidden are
            // picked up.
            RpcC2M_GetCbtRewardInfo rpcC2M_GetCbtRewardInfo = new RpcC2M_GetCbtRewardInfo();
            XSingleton<XClientNetwork>.singleton.Send(rpcC2M_GetCbtRewardInfo);
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }
    }
}
