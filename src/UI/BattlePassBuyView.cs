/*
 * Runs the pass purchase dialog: it shows the prices from buy-table rows 1 and 2, asks for
 * confirmation with the cost and currency icon, and on confirm asks the document to buy the chosen
 * row.
 */
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class BattlePassBuyView : DlgBase<BattlePassBuyView, BattlePassBuyBehaviour>
	{
		private XBattlePassDocument _doc;

		public override string fileName
		{
			get
			{
				return "GameSystem/BattlePass/BattlePasBanner";
			}
		}

		/// <summary>
		/// Row chosen by the last price click, kept for the confirm callback, which receives the
		/// modal's button rather than the price button.
		/// </summary>
		private uint CurrID;

		protected override void Init()
		{
			base.Init();
			this._doc = XBattlePassDocument.Doc;
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_BtnClose.RegisterClickEventHandler(new UILib.ButtonClickEventHandler(this.OnCloseClick));
			base.uiBehaviour.m_BtnL.RegisterClickEventHandler(new UILib.ButtonClickEventHandler(this.OnBuyPassClick));
			base.uiBehaviour.m_BtnR.RegisterClickEventHandler(new UILib.ButtonClickEventHandler(this.OnBuyPassClick));
		}

		protected override void OnShow()
		{
			base.OnShow();
			// Rows 1 and 2 match the IDs given to the left and right buttons.
			XUtliPoolLib.BattlePassBuy.RowData byID = this._doc.BattlePassBuyTable.GetByID(1U);
			base.uiBehaviour.m_LabelL.SetText(byID.Price.ToString());
			XUtliPoolLib.BattlePassBuy.RowData byID2 = this._doc.BattlePassBuyTable.GetByID(2U);
			base.uiBehaviour.m_LabelR.SetText(byID2.Price.ToString());
		}

		private bool OnCloseClick(UILib.IXUIButton btn)
		{
			this.SetVisible(false, true);
			return true;
		}

		private bool OnBuyPassClick(UILib.IXUIButton btn)
		{
			this.CurrID = (uint)btn.ID;
			XUtliPoolLib.BattlePassBuy.RowData byID = this._doc.BattlePassBuyTable.GetByID(this.CurrID);
			// Currency item from config, used only for the icon next to the price.
			int @int = XSingleton<XGlobalConfig>.singleton.GetInt("BattlePassBuyItem");
			string obj = XLabelSymbolHelper.FormatCostWithIcon((int)byID.Price, (ItemEnum)@int);
			string text = string.Format(XStringDefineProxy.GetString("BattlePassBuyTips"), obj);
			XSingleton<UiUtility>.singleton.ShowModalDialog(text, XStringDefineProxy.GetString("COMMON_OK"), XStringDefineProxy.GetString("COMMON_CANCEL"), new UILib.ButtonClickEventHandler(this.SendBuyPass));
			return true;
		}

		private bool SendBuyPass(UILib.IXUIButton btn)
		{
			// The modal is closed before the purchase request is sent with the stored row ID.
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false, true);
			this._doc.BuyPass(this.CurrID);
			return true;
		}
	}
}
