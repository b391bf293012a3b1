using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The item systems' dialog (enhance, smelt and the rest, by tab).
	/// </summary>
	internal class ItemSystemDlg : DlgBase<ItemSystemDlg, TabDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "ItemNew/ItemSystemDlg";
			}
		}
	}
}
