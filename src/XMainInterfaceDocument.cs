/*
 * Keeps the last hall icon notice from the server and the top bar's item ids, which each dialog
 * refresh replaces; both stay null until their first call.
 */
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XMainInterfaceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMainInterfaceDocument");

		public override uint ID
		{
			get
			{
				return XMainInterfaceDocument.uuID;
			}
		}

		public HallIconPara HallIcon { get; private set; }

		public void OnHallIconNtfGet(HallIconPara data)
		{
			this.HallIcon = data;
		}

		// The item ids that the top bar shows for the dialog last refreshed on top.
		public int[] TitanBarItems { get; private set; }

		/// <summary>
		/// Works with any dialog type: the ids are read from the dialog itself, so the dialog
		/// refreshed last decides what the bar shows.
		/// </summary>
		public void OnTopUIRefreshed<TDlgClass, TUIBehaviour>(DlgBase<TDlgClass, TUIBehaviour> dlg) where TDlgClass : new() where TUIBehaviour : DlgBehaviourBase, new()
		{
			this.TitanBarItems = dlg.GetTitanBarItems();
		}
	}
}
