/*
 * Lists recharge offers, one pooled button per row of the treasure document's PayTable, and starts
 * an SDK recharge when one is clicked. Each show rebuilds the list. RefreshData fetches one item
 * per row, reparents it under the Grid and stores the row index in the button ID.
 * RefreshDiamondItem fills the price, count and icon for one row. OnPayItemClick maps the ID back
 * to its row and passes that row's price and paramid to XRechargeDocument.SDKRecharge.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XAnniversaryTreasurePayBeHaviour : DlgBehaviourBase
	{
		public XUIPool m_RechargeDiamondPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		public IXUIList m_RechargeItemList;
		public IXUIScrollView m_RechargeScrollView;

		public IXUISprite m_Close;
		private void Awake()
		{
            m_Close = base.transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;

            
			m_RechargeScrollView = base.transform.Find("Bg/RechargeFrame/Scroll View").GetComponent("XUIScrollView") as IXUIScrollView;
			m_RechargeItemList = base.transform.Find("Bg/RechargeFrame/Scroll View/Grid").GetComponent("XUIList") as IXUIList;

			Transform reddiamond = base.transform.Find("Bg/RechargeFrame/Scroll View/Grid/TplDiamond");
			// The pool's parent is the template's grandparent (Scroll View), but RefreshData moves
			// each fetched item under the Grid.
			this.m_RechargeDiamondPool.SetupPool(reddiamond.parent.parent.gameObject, reddiamond.gameObject, 8u, false);
		}
	}
	class XAnniversaryTreasurePayView : DlgBase<XAnniversaryTreasurePayView, XAnniversaryTreasurePayBeHaviour>
	{
		XAnniversaryTreasureDocument doc = null;

		public override int group
		{
			get
			{
				return 1;
			}
		}	
		public override bool autoload
		{
			get
			{
				return true;
			}
		}
		public override bool isMainUI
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
		public override string fileName
		{
			get
			{
				return "GameSystem/AnniversaryTreasure/TreasuryKeyMall";
			}
		}

		protected override void Init()
		{
			base.Init();
			this.doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);
			this.uiBehaviour.m_Close.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClick));

		}
		private void OnCloseClick(IXUISprite sp)
		{
			this.SetVisible(false);
		}
		protected override void OnShow()
		{
			base.OnShow();
			RefreshData();
		}

		private void RefreshData()
		{

				// FakeReturnAll here and ActualReturnAll at the end bracket the fetches. The loop
				// runs once per PayTable row, so an empty table fetches nothing.
				this.uiBehaviour.m_RechargeDiamondPool.FakeReturnAll();
				for (int i = 0; i < this.doc.PayTable.Table.Length; i++)
				{
					GameObject gameObject = this.uiBehaviour.m_RechargeDiamondPool.FetchGameObject(false);
					// Items are reparented under the Grid with unit scale so that the list Refresh
					// after the loop lays them out.
					gameObject.transform.parent = this.uiBehaviour.m_RechargeItemList.gameObject.transform;
					gameObject.transform.localScale = Vector3.one;
					IXUIButton component = gameObject.transform.GetComponent("XUIButton") as IXUIButton;
					// The ID is the row index, which OnPayItemClick uses to index back into
					// PayTable.Table.
					component.ID = (uint)i;
					component.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnPayItemClick));
					this.RefreshDiamondItem(gameObject, this.doc.PayTable.Table[i]);
				}
				this.uiBehaviour.m_RechargeItemList.Refresh();
			
			this.uiBehaviour.m_RechargeDiamondPool.ActualReturnAll(false);
		}
		private void RefreshDiamondItem(GameObject item, PayTreasureTable.RowData data)
		{
			IXUILabel component = item.transform.Find("Price").GetComponent("XUILabel") as IXUILabel;
			IXUILabelSymbol horizontalSymbol = item.transform.Find("Thrid").GetComponent("XUILabelSymbol") as IXUILabelSymbol;

			IXUILabel number = item.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;

			IXUITexture icon = item.transform.Find("Icon").GetComponent("XUITexture") as IXUITexture;
			// There are two display modes. When IsExPackageUsed is set, the symbol label shows
			// CostPoints twice, joined by a small icon, "+" and a coloured "POINT" string, and the
			// plain price label is hidden. Otherwise the price label shows the row's showprice
			// text.
			if (XRechargeDocument.IsExPackageUsed)
			{
				if (horizontalSymbol != null)
				{
					horizontalSymbol.SetVisible(true);
				}
				component.SetVisible(false);
				horizontalSymbol.InputText = data.CostPoints.ToString() + XLabelSymbolHelper.FormatSmallIcon(9) + "+" + data.CostPoints.ToString() + "[FFE96B]" + XStringDefineProxy.GetString("POINT") + "[-]";
			}
			else
			{
				if (horizontalSymbol != null)
				{
					horizontalSymbol.SetVisible(false);
				}
				component.SetVisible(true);
				component.SetText(data.showprice);
			}
			number.SetText("x" + data.itemid[1] ?? "");
			// The row's icon path is loaded into the Icon texture.
			icon.SetTexturePath(data.icon);
		}
		private bool OnPayItemClick(IXUIButton btn)
		{
			int num = (int)btn.ID;
			// An ID at or beyond the table length is ignored. The click still returns true.
			if (num < this.doc.PayTable.Table.Length)
			{
				PayTreasureTable.RowData rowData = this.doc.PayTable.Table[num];
				XRechargeDocument specificDocument = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
				// The row's price is cast to int before it is handed to the recharge SDK, together
				// with its paramid.
				specificDocument.SDKRecharge((int)rowData.price, rowData.paramid, TALNEVEX.PayParamType.PAY_PARAM_LIST);
			}
			return true;
		}
	}
}
