/*
 * Drives a chest-offer panel. Init takes the shared super-risk document, puts this handler on it,
 * finds the widgets and reads the refresh cost table from global config. SetDataAndRefresh stores
 * a chest id and an effect flag, then either refills the visible panel or shows it; OnShow calls
 * FillContent. FillContent draws the chest's price, an optional old price, the current refresh
 * cost and the reward items in a centered row. Refresh and buy clicks go to the document through
 * one shared click cooldown; hiding returns pooled items and deactivates the effect, and unloading
 * destroys the effect.
 */
using System;
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using UILib;

namespace XMainClient.UI
{
	internal class SuperriskSurpriseBoxHandler : DlgHandlerBase
	{
		/// <summary>
		/// Seconds that must pass between accepted refresh or buy clicks, checked by SetButtonCool.
		/// </summary>
		private float m_delayTime = 0.5f;
		private int m_chestId;
        /// <summary>
        /// When true, FillContent plays the effect each time it fills the panel.
        /// </summary>
        private bool m_hadFx;
        private XUIPool m_itemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		/// <summary>
		/// Time of the last accepted click; starting at 0 means clicks within the first half second
		/// of runtime are ignored.
		/// </summary>
		private float m_fLastClickBtnTime;

		/// <summary>
		/// Rows of (item id, amount), one per refresh step, indexed by the document's refresh
		/// count.
		/// </summary>
		private SeqList<int> m_refreshCost;
		private XSuperRiskDocument m_doc;

		private IXUIButton m_closedBtn;
		private IXUIButton m_paytRefreshBtn;
		private IXUIButton m_buyBtn;

		private IXUILabel m_refreshNumLab;

		private IXUILabel m_titleLab;
		private IXUILabel m_oriPriceLab;
		private IXUILabel m_nowPriceLab;
		private IXUILabel m_refreshLab;
		private IXUISprite m_oriPriceSpr;
		private IXUISprite m_nowPriceSpr;
        private IXUISprite m_refreshSpr;
		private GameObject m_oldPrice;

        private string m_fxPath = "Effects/FX_Particle/UIfx/UI_Flopdraw_Clip02";
        /// <summary>
        /// Created on first PlayFx, reused after that, and destroyed only in OnUnload.
        /// </summary>
        private XFx m_fx;
        private Transform m_fxParent;

		protected override void Init()
		{
			m_doc = XSuperRiskDocument.Doc;
			m_doc.SurpriseBoxHandler = this;

			var trans = PanelObject.transform;
            // The panel root serves both as the widget search root and as the effect's parent.
            m_fxParent = trans;
			m_closedBtn = trans.Find("Close").GetComponent<IXUIButton>();
			m_paytRefreshBtn = trans.Find("BtPayRefresh").GetComponent<IXUIButton>();
			m_buyBtn = trans.Find("BuyButton").GetComponent<IXUIButton>();
            m_refreshLab = trans.Find("BtPayRefresh/Pay").GetComponent<IXUILabel>();
            m_refreshSpr = trans.Find("BtPayRefresh/Pay/Icon").GetComponent<IXUISprite>();

			m_refreshNumLab = trans.Find("RefreshNum").GetComponent<IXUILabel>();

			m_titleLab = trans.Find("Label").GetComponent<IXUILabel>();
			m_oriPriceLab = trans.Find("PayOld").GetComponent<IXUILabel>();
            m_oriPriceSpr = trans.Find("PayOld/Icon").GetComponent<IXUISprite>();
            m_nowPriceLab = trans.Find("PayNow").GetComponent<IXUILabel>();
            m_nowPriceSpr = trans.Find("PayNow/Icon").GetComponent<IXUISprite>();
			m_oldPrice = trans.Find("PayOld").gameObject;

			var tpl = trans.Find("ResultTpl/ItemTpl");
			// Reward widgets are cloned from ResultTpl/ItemTpl into its parent, starting with
			// three.
			m_itemPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 3, false);

			m_refreshCost = XSingleton<XGlobalConfig>.singleton.GetSequenceList("RiskChestRefreshCost", false);
			
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			m_closedBtn.RegisterClickEventHandler(OnClickClosedBtn);
			m_paytRefreshBtn.RegisterClickEventHandler(OnClickPayRefreshBtn);
			m_buyBtn.RegisterClickEventHandler(OnClickBuyBtn);
		}

		protected override void OnHide()
		{
			base.OnHide();
			m_itemPool.ReturnAll(false);
			DeActiveEffect();
		}

		protected override void OnShow()
		{
			base.OnShow();
			FillContent();
		}

		public override void OnUnload()
		{
			base.OnUnload();
			m_itemPool.ReturnAll(false);
			if (m_fx != null)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(m_fx, true);
				m_fx = null;
			}
		}

        /// <summary>
        /// Both fields are set before filling because FillContent reads them.
        /// </summary>
        public void SetDataAndRefresh(int chestId,bool HadFx)
		{
            m_chestId = chestId;
            m_hadFx = HadFx;
            if (IsVisible())
            {
                FillContent();
            }
            else
            {
                SetVisible(true);
            }
			XSingleton<XDebug>.singleton.AddLog(" msg had back !");
		}

        private void PlayFx()
        {
            if (m_fx == null)
            {
                m_fx = XSingleton<XFxMgr>.singleton.CreateFx(m_fxPath, null, true);
            }
            else 
            {
                // DeActiveEffect only hides the effect, so a later play reactivates the same
                // instance.
                m_fx.SetActive(true);
            }
            m_fx.Play(m_fxParent, Vector3.zero, Vector3.one, 1f, true, false);
        }

        private void DeActiveEffect()
        {
            if (m_fx != null)
            {
                m_fx.SetActive(false);

            }
        }

		private void FillContent()
		{
            // The effect plays before the row lookup, so it still plays when the chest id has no
            // row.
            if(m_hadFx)
            {
                PlayFx();
            }
            

			var option = m_doc.GetMapChestRow(m_chestId);
			// An unknown chest id leaves the labels and items from the previous fill on screen.
			if (option == null)
			{
				return;
			}
			m_titleLab.SetText(option.name);
			// The first CostItem row is (item id, amount): the amount is shown and the id picks
			// the icon.
			m_nowPriceLab.SetText(option.CostItem[0, 1].ToString());
			var conf = XBagDocument.GetItemConf(option.CostItem[0, 0]);
			if (conf != null)
			{
				m_nowPriceSpr.SetSprite(conf.ItemIcon[0], conf.ItemAtlas[0], false, false);
			}

			var old = option.OldPrice[0, 1];
			// A zero or negative old amount hides the PayOld widget entirely.
			if (old > 0)
			{
				m_oldPrice.SetActive(true);
				var type = option.OldPrice[0, 0];
				m_oriPriceLab.SetText(old.ToString());
				conf = XBagDocument.GetItemConf(type);

				if (conf != null)
				{
					m_oriPriceSpr.SetSprite(conf.ItemIcon[0], conf.ItemAtlas[0], false, false);
				}
			}
			else
			{
				m_oldPrice.SetActive(false);
			}

			var refreshTime = m_doc.SurpriseChestRefreshCount;
			// Clamp to the last row, e.g. 3 cost rows and 5 refreshes used gives index 2, so the
			// final cost repeats.
			if (refreshTime >= m_refreshCost.Count)
			{
				refreshTime = m_refreshCost.Count - 1;
			}
			m_refreshLab.SetText(m_refreshCost[refreshTime, 1].ToString());
			conf = XBagDocument.GetItemConf(m_refreshCost[refreshTime, 0]);
			if (conf != null)
			{
				m_refreshSpr.SetSprite(conf.ItemIcon[0], conf.ItemAtlas[0], false, false);
                // The document keeps the item id of the current refresh cost.
                m_doc.id = conf.ItemID;
			}

			// Remaining refreshes are the row count minus refreshes used, e.g. 3 rows and 1 used
			// shows "2/3".
			m_refreshNumLab.SetText(string.Format(string.Format("{0}{1}/{2}", XSingleton<XStringTable>.singleton.GetString("CanRefreshNum"),m_refreshCost.Count-m_doc.SurpriseChestRefreshCount,m_refreshCost.Count)));
			
			// Centers the row: with width 100 and 3 rewards, the start is TplPos minus 100, giving
			// x offsets of -100, 0 and +100.
			var startPos = m_itemPool.TplPos - new Vector3(m_itemPool.TplWidth * (option.Reward.Count - 1), 0, 0) / 2;
			m_itemPool.FakeReturnAll();
			for (int i = 0; i < option.Reward.Count; i++)
			{
				var item = m_itemPool.FetchGameObject(false);
				item.transform.localScale = Vector3.one;
				item.transform.localPosition = startPos + new Vector3(m_itemPool.TplWidth * i, 0, 0);
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, option.Reward[i, 0], option.Reward[i, 1], false);

				var sprIcon = item.transform.Find("Icon").GetComponent<IXUISprite>();
				// The sprite carries the reward item id so OnClickTips can show that item's
				// tooltip.
				sprIcon.ID = (ulong)option.Reward[i, 0];
				sprIcon.RegisterSpriteClickEventHandler(OnClickTips);
			}
			m_itemPool.ActualReturnAll(false);
		}

		private bool OnClickClosedBtn(IXUIButton btn)
		{
			SetVisible(false);
			return true;
		}

		private bool OnClickPayRefreshBtn(IXUIButton btn)
		{
			// A click inside the cooldown is swallowed without sending a request.
			if (SetButtonCool(m_delayTime))
				return true;
			m_doc.ReqRefreshRiskChest();
			XSingleton<XDebug>.singleton.AddGreenLog(" send back !");

			return true;
		}

		private bool OnClickBuyBtn(IXUIButton btn)
		{
			if (SetButtonCool(m_delayTime))
				return true;

			m_doc.ReqBuyOnlineBox();
			return true;
		}

		private void OnClickTips(IXUISprite spr)
		{
			XSingleton<UiUtility>.singleton.ShowTooltipDialog((int)spr.ID, spr);
            // Opening a tooltip also hides the effect.
            DeActiveEffect();
		}

		/// <summary>
		/// Returns true (reject) when fewer than time seconds have passed; otherwise it records now
		/// and returns false. Because buy and refresh share one timestamp, a buy click within 0.5 s
		/// of a refresh click is ignored.
		/// </summary>
		private bool SetButtonCool(float time)
		{
			if (Time.realtimeSinceStartup - m_fLastClickBtnTime < time)
				return true;
			else
				m_fLastClickBtnTime = Time.realtimeSinceStartup;
			return false;
		}
	}
}
