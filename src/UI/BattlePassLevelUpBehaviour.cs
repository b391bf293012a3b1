/*
 * Binds the widgets of the battle pass level purchase window when the prefab wakes: the close and
 * buy buttons, the item slot, the tip, the price labels with their currency icons, and a quantity
 * counter.
 */
using UILib;
using UnityEngine;

namespace XMainClient.UI
{
	internal class BattlePassLevelUpBehaviour : UICommon.DlgBehaviourBase
    {
        public IXUIButton m_CloseButton;
        public IXUILabel m_billTitleTxt;
        public GameObject m_ItemTpl;
        public IXUIButton m_BuyButton;
        public IXUILabel m_tips;
        public IXUILabel m_UnitPrice;         
        public IXUILabel m_TotalPrice;        
        public IXUILabel m_ProcedurePrice;    
        public IXUISprite m_uniticon;               
        public IXUISprite m_totalicon;   
        public AuctionNumberOperate m_CountOperate;
        
        void Awake()
        {
            m_CloseButton = transform.Find("Close").GetComponent("XUIButton") as IXUIButton;
            m_ItemTpl = transform.Find("Detail/ItemTpl").gameObject;
            m_billTitleTxt = transform.Find("Detail/Title").GetComponent("XUILabel") as IXUILabel;
            m_BuyButton = transform.Find("Detail/Button").GetComponent("XUIButton") as IXUIButton;
            m_tips = transform.Find("Detail/ItemTips").GetComponent("XUILabel") as IXUILabel;
            m_UnitPrice = transform.Find("Detail/SellSuccess/RecentPrice").GetComponent("XUILabel")  as IXUILabel;
            m_TotalPrice = transform.Find("Detail/SellSuccess/Grid/Total/Label").GetComponent("XUILabel")  as IXUILabel;
            m_ProcedurePrice = transform.Find("Detail/SellSuccess/Grid/Free/Label").GetComponent("XUILabel")  as IXUILabel;

            // The counter is built over the Grid/Free object with a fixed offset vector.
            // BattlePassLevelUpView registers its change callback and reads its Cur value.
            m_CountOperate = new AuctionNumberOperate(transform.Find("Detail/SellSuccess/Grid/Free").gameObject, new Vector3(-180, -84, 0));
            m_uniticon = transform.Find("Detail/SellSuccess/RecentPrice/P").GetComponent("XUISprite") as IXUISprite;
            m_totalicon = transform.Find("Detail/SellSuccess/Grid/Total/Label/P").GetComponent("XUISprite") as IXUISprite;
        }
    }
}
