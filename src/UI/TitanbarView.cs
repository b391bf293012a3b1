using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The bar along the top of the screen; a full screen dialog hides it while it shows.
	/// </summary>
	internal class TitanbarView : DlgBase<TitanbarView, TitanBarBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/TitanbarDlg";
			}
		}
	}
}
