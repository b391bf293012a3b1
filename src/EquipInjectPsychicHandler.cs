using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The psychic infusion panel of the item system: the selected equipment, its infusion level and
	/// what the next infusion takes, what the last infusion gave, and the infuse and return presses.
	/// While it shows, an equipment chosen in the item system's list is selected here.
	/// </summary>
	internal class EquipInjectPsychicHandler : DlgHandlerBase
	{
		// The request's operation for an infusion.
		private const uint InjectType = 1u;

		private EquipInjectPsychicDocument m_doc;

		private IXUILabel m_nameLab;

		private IXUILabel m_levelLab;

		private IXUILabel m_resultLab;

		private IXUILabel m_costLab;

		private IXUIButton m_injectBtn;

		private IXUIButton m_returnBtn;

		protected override string FileName
		{
			get
			{
				return "ItemNew/EquipInjectPsychicHandler";
			}
		}

		protected override void Init()
		{
			base.Init();
			this.m_doc = EquipInjectPsychicDocument.Doc;
			this.m_doc.SetHandler(this);
			this.m_nameLab = base.PanelObject.transform.Find("Top/Name").GetComponent("XUILabel") as IXUILabel;
			this.m_levelLab = base.PanelObject.transform.Find("Top/Level").GetComponent("XUILabel") as IXUILabel;
			this.m_resultLab = base.PanelObject.transform.Find("Result").GetComponent("XUILabel") as IXUILabel;
			this.m_costLab = base.PanelObject.transform.Find("Cost").GetComponent("XUILabel") as IXUILabel;
			this.m_injectBtn = base.PanelObject.transform.Find("InjectBtn").GetComponent("XUIButton") as IXUIButton;
			this.m_returnBtn = base.PanelObject.transform.Find("ReturnBtn").GetComponent("XUIButton") as IXUIButton;
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.m_injectBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnInjectClicked));
			this.m_returnBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnReturnClicked));
		}

		protected override void OnShow()
		{
			base.OnShow();
			if (DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null)
			{
				DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.RegisterItemClickEvents(new SpriteClickEventHandler(this.OnEquipClicked));
			}
			this.RefreshUI(false, false, 0);
		}

		protected override void OnHide()
		{
			base.OnHide();
			DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.OnPopHandlerSetVisible(false, null);
			if (DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null)
			{
				DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.SelectEquip(0UL);
				DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.RegisterItemClickEvents(null);
			}
		}

		// showResult: after an infusion reply; success: it took; addLevel: the levels it gave.
		public void RefreshUI(bool showResult, bool success, int addLevel)
		{
			XEquipItem equip = XBagDocument.BagDoc.GetItemByUID(this.m_doc.SelectUid) as XEquipItem;
			if (equip == null)
			{
				this.m_nameLab.SetText(string.Empty);
				this.m_levelLab.SetText(string.Empty);
				this.m_resultLab.SetText(string.Empty);
				this.m_costLab.SetText(string.Empty);
				return;
			}
			this.m_nameLab.SetText(XBagDocument.GetItemName(equip.itemID, 0u));
			this.m_levelLab.SetText(equip.injuectPsychic.CurLevel.ToString());
			this.m_costLab.SetText(this.CostText());
			if (!showResult)
			{
				this.m_resultLab.SetText(string.Empty);
				return;
			}
			this.m_resultLab.SetText(success ? XStringDefineProxy.GetString("EquipPsychicSuccess", addLevel) : XStringDefineProxy.GetString("EquipPsychicFail"));
		}

		// Each item the infusion at the equipment's level takes: its name, what the bag holds and
		// what it takes.
		private string CostText()
		{
			string text = string.Empty;
			EquipPsychicTable.RowData row = this.m_doc.GetEquipPsyRow(this.m_doc.SelectUid, 0);
			for (int i = 0; row != null && i < row.NeedItem.Count; i++)
			{
				ulong count = XBagDocument.BagDoc.GetItemCount((int)row.NeedItem[i, 0]);
				string format = XStringDefineProxy.GetString(count >= row.NeedItem[i, 1] ? "COMMON_COUNT_TOTAL_ENOUGH_FMT" : "COMMON_COUNT_TOTAL_NOTENOUGH_FMT");
				text = string.Format("{0}{1} {2} ", text, XBagDocument.GetItemName((int)row.NeedItem[i, 0], 0u), string.Format(format, count, row.NeedItem[i, 1]));
			}
			return text.TrimEnd();
		}

		// The first item the bag holds too few of for the infusion, 0 when none.
		private int LackedItem()
		{
			EquipPsychicTable.RowData row = this.m_doc.GetEquipPsyRow(this.m_doc.SelectUid, 0);
			for (int i = 0; row != null && i < row.NeedItem.Count; i++)
			{
				if (XBagDocument.BagDoc.GetItemCount((int)row.NeedItem[i, 0]) < row.NeedItem[i, 1])
				{
					return (int)row.NeedItem[i, 0];
				}
			}
			return 0;
		}

		private void OnEquipClicked(IXUISprite icon)
		{
			this.m_doc.SelectEquip(icon.ID, this.m_doc.TicketUid, this.m_doc.UseTicket);
		}

		private bool OnInjectClicked(IXUIButton button)
		{
			int lacked = this.LackedItem();
			if (lacked != 0)
			{
				XSingleton<UiUtility>.singleton.LackItemTips(lacked);
				return true;
			}
			this.m_doc.ReqInjectPsychic(this.m_doc.SelectUid, this.m_doc.TicketUid, EquipInjectPsychicHandler.InjectType);
			return true;
		}

		private bool OnReturnClicked(IXUIButton button)
		{
			this.m_doc.ReqPsychicReturn(this.m_doc.SelectUid);
			return true;
		}
	}
}
