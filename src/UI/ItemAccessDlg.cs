/*
 * ShowAccess opens the dialog, draws the item from its table row and sets its name. It then joins
 * the localized strings of the row's Access keys, one per line; the close button hides the dialog
 * again.
 */
using System.Collections.Generic;
using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// Where an item is got: the item, its name and the places the item table lists for it.
	/// </summary>
	internal class ItemAccessDlg : DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/ItemAccessDlg";
			}
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_Close.RegisterClickEventHandler(this.OnCloseClicked);
		}

		public void ShowAccess(int itemID)
		{
			base.SetVisible(true, true);
			ItemList.RowData conf = XBagDocument.GetItemConf(itemID);
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(base.uiBehaviour.m_Item, conf, 0, false);
			base.uiBehaviour.m_Name.SetText(XBagDocument.GetItemName(itemID, 0u));
			List<string> access = new List<string>();
			// An unknown item ID, or a row with no Access, leaves the access label empty.
			if (conf != null && conf.Access != null)
			{
				foreach (string key in conf.Access)
				{
					access.Add(XStringDefineProxy.GetString(key));
				}
			}
			// For example, two keys give their two localized strings on separate lines.
			base.uiBehaviour.m_Access.SetText(string.Join("\n", access));
		}

		private bool OnCloseClicked(IXUIButton button)
		{
			base.SetVisible(false, true);
			return true;
		}
	}
}
