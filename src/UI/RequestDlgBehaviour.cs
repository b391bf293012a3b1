using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	// The callers in this build only open and close the dialog.
	internal class RequestDlgBehaviour : DlgBehaviourBase
	{
	}
}
