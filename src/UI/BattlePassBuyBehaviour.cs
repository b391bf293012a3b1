/*
 * Binds the buy dialog's close button and two price buttons, giving the price buttons IDs 1 and 2,
 * which the view uses as buy-table row IDs.
 */
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class BattlePassBuyBehaviour : DlgBehaviourBase
	{
		public IXUIButton m_BtnClose;

		public IXUIButton m_BtnL;

		public IXUIButton m_BtnR;

		public IXUILabel m_LabelL;

		public IXUILabel m_LabelR;

		private void Awake()
		{
			this.m_BtnClose = (base.transform.Find("close").GetComponent("XUIButton") as IXUIButton);
			this.m_BtnL = (base.transform.Find("priceL").GetComponent("XUIButton") as IXUIButton);
			this.m_BtnL.ID = 1UL;
			this.m_BtnR = (base.transform.Find("priceR").GetComponent("XUIButton") as IXUIButton);
			this.m_BtnR.ID = 2UL;
			// Price labels sit on the same objects as the price buttons.
			this.m_LabelL = (base.transform.Find("priceL").GetComponent("XUILabel") as IXUILabel);
			this.m_LabelR = (base.transform.Find("priceR").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
