using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The dialog of the party item exchange requests the player has received.
	/// </summary>
	internal class RequestDlg : DlgBase<RequestDlg, RequestDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/RequestDlg";
			}
		}
	}
}
