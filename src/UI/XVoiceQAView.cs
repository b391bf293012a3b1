using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The guild voice quiz window.
	/// </summary>
	internal class XVoiceQAView : DlgBase<XVoiceQAView, XVoiceQABehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/VoiceQADlg";
			}
		}
	}
}
