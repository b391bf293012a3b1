using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The psychic infusion panel of the item system: the selected equipment and its infusion level,
	/// and what the last infusion gave.
	/// </summary>
	internal class EquipInjectPsychicHandler : DlgHandlerBase
	{
		private EquipInjectPsychicDocument m_doc;

		private IXUILabel m_nameLab;

		private IXUILabel m_levelLab;

		private IXUILabel m_resultLab;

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
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.RefreshUI(false, false, 0);
		}

		protected override void OnHide()
		{
			base.OnHide();
			DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.OnPopHandlerSetVisible(false, null);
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
				return;
			}
			this.m_nameLab.SetText(XBagDocument.GetItemName(equip.itemID, 0u));
			this.m_levelLab.SetText(equip.injuectPsychic.CurLevel.ToString());
			if (!showResult)
			{
				this.m_resultLab.SetText(string.Empty);
				return;
			}
			this.m_resultLab.SetText(success ? XStringDefineProxy.GetString("EquipPsychicSuccess", addLevel) : XStringDefineProxy.GetString("EquipPsychicFail"));
		}
	}
}
