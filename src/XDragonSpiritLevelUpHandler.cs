/*
 * Shows the selected spirit's level-up panel and sends its level-up requests. Init takes the
 * document, registers itself as the document's LevelUpHandler and finds the widgets. RefreshData
 * fills the level, the attribute rows, the luck and the cost items from the document's
 * CurSoulInfo. The buttons only send a request and change nothing on screen. PlayFx replaces any
 * running effect, redraws this panel and refreshes the main spirit dialog when that dialog is
 * visible. Only one effect exists at a time, and it is destroyed on hide and on unload.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The level-up panel of the selected spirit: its level, the attributes of this level and the
	/// next, its luck and what a level-up costs. Its buttons ask the server for one level-up or
	/// for as many as the player can pay; the reply plays the success or failure effect.
	/// </summary>
	internal class XDragonSpiritLevelUpHandler : DlgHandlerBase
	{
		private const string SuccessFxPath = "Effects/FX_DragonSpirit_LevelUp_Success";

		private const string FailFxPath = "Effects/FX_DragonSpirit_LevelUp_Fail";

		private XDragonSpiritDocument m_doc;

		private IXUISprite m_closeSpr;

		private IXUIButton m_levelUpBtn;

		private IXUIButton m_levelUpManyBtn;

		private IXUILabel m_levelLab;

		private IXUILabel m_luckyLab;

		private Transform m_fxParent;

		private XFx m_fx;

		/// <summary>
		/// Both pools are built by field initializers, which run in the constructor, so XGameUI's
		/// singleton and its m_uiTool must exist before this handler is constructed.
		/// </summary>
		private XUIPool m_attrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private XUIPool m_costPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		protected override string FileName
		{
			get
			{
				return "GameSystem/DragonSpirit/DragonSpiritLevelUpFrame";
			}
		}

		protected override void Init()
		{
			base.Init();
			this.m_doc = XDragonSpiritDocument.Doc;
			// The document plays the reply's effect through the panel it holds.
			this.m_doc.LevelUpHandler = this;
			Transform root = base.PanelObject.transform;
			this.m_closeSpr = (root.Find("Bg").GetComponent("XUISprite") as IXUISprite);
			this.m_levelUpBtn = (root.Find("LevelUpBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_levelUpManyBtn = (root.Find("LevelUpManyBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_levelLab = (root.Find("Level").GetComponent("XUILabel") as IXUILabel);
			this.m_luckyLab = (root.Find("Lucky").GetComponent("XUILabel") as IXUILabel);
			this.m_fxParent = root.Find("Fx");
			Transform attrs = root.Find("Attrs");
			// The templates sit under Attrs and Costs. RefreshData later fetches instances of them
			// from these pools, one per attribute or cost item.
			this.m_attrPool.SetupPool(attrs.gameObject, attrs.Find("AttrTpl").gameObject, 4u, false);
			Transform costs = root.Find("Costs");
			this.m_costPool.SetupPool(costs.gameObject, costs.Find("ItemTpl").gameObject, 2u, false);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.m_closeSpr.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClicked));
			this.m_levelUpBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnLevelUpClicked));
			this.m_levelUpManyBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnLevelUpManyClicked));
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.RefreshData();
		}

		protected override void OnHide()
		{
			base.OnHide();
			this.DestroyFx();
		}

		public override void OnUnload()
		{
			this.DestroyFx();
			// The document's reference is cleared only if it still points at this panel, so a
			// newer panel that has taken the slot stays registered.
			if (this.m_doc != null && this.m_doc.LevelUpHandler == this)
			{
				this.m_doc.LevelUpHandler = null;
			}
			base.OnUnload();
		}

		public override void RefreshData()
		{
			DragonSoulInfo info = this.m_doc.CurSoulInfo;
			// With no selected spirit, every label and row keeps what it last showed.
			if (info == null)
			{
				return;
			}
			this.m_levelLab.SetText(info.CurLevel.ToString());
			List<DragonSoulData> attrs = this.m_doc.GetLevelUpData(info);
			// Each refresh returns the attribute rows to the pool and then fetches one row per
			// entry of attrs.
			this.m_attrPool.FakeReturnAll();
			for (int i = 0; i < attrs.Count; i++)
			{
				GameObject go = this.m_attrPool.FetchGameObject(false);
				// Rows stack downward from the template. Row i sits TplHeight*i below TplPos; for
				// example, with a TplHeight of 40 the third row (i = 2) lands 80 units lower.
				go.transform.localPosition = this.m_attrPool.TplPos + new Vector3(0f, (float)(-this.m_attrPool.TplHeight * i), 0f);
				go.transform.Find("Att").GetComponent<IXUILabel>().SetText(XAttributeCommon.GetAttrStr((int)attrs[i].AttrId));
				go.transform.Find("Cur").GetComponent<IXUILabel>().SetText(attrs[i].CurAttrValue.ToString());
				go.transform.Find("Add").GetComponent<IXUILabel>().SetText(attrs[i].Dvalue.ToString());
			}
			this.m_attrPool.ActualReturnAll(false);
			// The cost pool is reset even when there is no level-up row, so the costs disappear
			// while the luck label keeps its old text.
			this.m_costPool.FakeReturnAll();
			DragonSoulLevelUp.RowData row = this.m_doc.GetSoulLevelUpRow(info);
			if (row != null)
			{
				this.m_luckyLab.SetText(string.Format("{0}/{1}", info.HadLuckyValue, row.UpgradeNeedLuckyValue));
				for (int i = 0; i < row.CostItems.Count; i++)
				{
					GameObject item = this.m_costPool.FetchGameObject(false);
					// Cost items run left to right, TplWidth apart.
					item.transform.localPosition = this.m_costPool.TplPos + new Vector3((float)(this.m_costPool.TplWidth * i), 0f, 0f);
					// CostItems holds one cost per row: column 0 is the item ID and column 1 is
					// the count needed.
					int itemID = (int)row.CostItems[i, 0];
					int needNum = (int)row.CostItems[i, 1];
					XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, itemID, needNum, true);
					// The label shows owned over needed, for example 3/5, read from the bag at
					// refresh time. It changes only when RefreshData runs again.
					item.transform.Find("Num").GetComponent<IXUILabel>().SetText(string.Format("{0}/{1}", XBagDocument.BagDoc.GetItemCount(itemID), needNum));
				}
			}
			this.m_costPool.ActualReturnAll(false);
		}

		// true plays the success effect, false the failure one; the panel and the dialog then show
		// the spirit as the reply left it.
		public void PlayFx(bool success)
		{
			// Any effect still playing is removed first, so quick successive replies never stack
			// effects.
			this.DestroyFx();
			this.m_fx = XSingleton<XFxMgr>.singleton.CreateUIFx(success ? SuccessFxPath : FailFxPath, this.m_fxParent, false);
			this.m_fx.Play();
			this.RefreshData();
			if (DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.IsVisible())
			{
				DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.RefreshUI();
			}
		}

		private void DestroyFx()
		{
			if (this.m_fx != null)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(this.m_fx, true);
				this.m_fx = null;
			}
		}

		private bool OnLevelUpClicked(IXUIButton btn)
		{
			// Both buttons make the same request call and differ only in the enum value. The panel
			// stays as it is until PlayFx runs.
			this.m_doc.ReqDragonSouleActiveOrLevelUp(DragonSoulReqEnum.LevelUp);
			return true;
		}

		private bool OnLevelUpManyClicked(IXUIButton btn)
		{
			this.m_doc.ReqDragonSouleActiveOrLevelUp(DragonSoulReqEnum.LevelUpMany);
			return true;
		}

		private void OnCloseClicked(IXUISprite spr)
		{
			// The background sprite serves as the close area.
			base.SetVisible(false);
		}
	}
}
