/*
 * Lets the player buy battle pass levels with a currency item. Set stores the level bounds and
 * opens the window with an animation. OnShow then runs SetDetailInfo, which draws the card item,
 * the unit price and currency icons, and sets up the counter from MaxLevel. Each counter change
 * shows a total of count times UnitPrice, and the buy button sends the chosen count to the
 * document.
 */
using UnityEngine;
using UILib;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class BattlePassLevelUpView : UICommon.DlgBase<BattlePassLevelUpView, BattlePassLevelUpBehaviour> 
	{
        private XBattlePassDocument _doc;
        
        public override string fileName
		{
			get
			{
				return "GameSystem/BattlePass/BattlePassBillDlg";
			}
		}

        int MaxLevel = 0;
        int CurLevel = 0;
        int UnitPrice = 0;
        int BattlePassCard1 = 0;
        protected override void Init()
        {
            base.Init();
            _doc = XBattlePassDocument.Doc;
            // The unit price and card item id are read once, when the window is first initialised.
            UnitPrice = _doc.BattlePassBuyExpRate;
            BattlePassCard1 = XSingleton<XGlobalConfig>.singleton.GetInt("BattlePassCard1");
        }

        public override void RegisterEvent()
	    {
            base.RegisterEvent();
            uiBehaviour.m_CountOperate.RegisterOperateChange(OnCountOperateChange);
            uiBehaviour.m_CloseButton.RegisterClickEventHandler(OnCloseClick);
            uiBehaviour.m_BuyButton.RegisterClickEventHandler(OnBuyClick);
	    }
        
        /// <summary>
        /// OnShow reads MaxLevel through SetDetailInfo, so the bounds must be stored before
        /// showing.
        /// </summary>
        public void Set(int maxlevel, int curlevel)
        {
            MaxLevel = maxlevel;
            CurLevel = curlevel;
            SetVisibleWithAnimation(true, null);
        }

        protected override void OnShow()
		{
            base.OnShow();
            SetDetailInfo();
        }

		public override void OnUpdate()
		{
			base.OnUpdate();
		}
		
		protected override void OnHide()
		{
			base.OnHide();
		}

		protected override void OnUnload()
		{
			base.OnUnload();
		}

        private bool OnCloseClick(IXUIButton btn)
        {
            SetVisible(false, true);
            return true;
        }
        
        private bool OnBuyClick(IXUIButton btn)
        {
            // A count of zero sends no request, but the click still counts as handled.
            if (uiBehaviour.m_CountOperate.Cur == 0)
                return true;
            _doc.BuyLevel((uint)uiBehaviour.m_CountOperate.Cur);
            return true;
        }

        private void OnCountOperateChange()
        {
            var countInput = uiBehaviour.m_CountOperate.Cur;
            // Three levels at a unit price of 100 show "300".
            uiBehaviour.m_TotalPrice.SetText(""+(countInput * UnitPrice));
        }
        
        private void SetDetailInfo()
		{
		    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(uiBehaviour.m_ItemTpl.gameObject, BattlePassCard1, 0, false);
		    IXUISprite Icon = uiBehaviour.m_ItemTpl.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
		    Icon.ID = (ulong) BattlePassCard1;
            Icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
            
		    uiBehaviour.m_tips.SetText(XStringDefineProxy.GetString("BattlePassLevelUpTips"));
		    uiBehaviour.m_UnitPrice.SetText(UnitPrice.ToString());
            string atlas, sprite;
            XBagDocument.GetItemSmallIconAndAtlas(_doc.BattlePassBuyExpItem, out atlas, out sprite, 0u);
		    uiBehaviour.m_uniticon.SetSprite(atlas, sprite, false,false);
		    uiBehaviour.m_totalicon.SetSprite(atlas, sprite, false,false);

            // MaxLevel from Set is passed to the counter here, so the counter is rebuilt each time
            // the window is shown.
            uiBehaviour.m_CountOperate.Set(MaxLevel, 1, 1, 1, true, false);
        }
	}
}
