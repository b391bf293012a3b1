using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The behaviour of a dialog made of tabs; its callers in this build ask only whether the dialog shows.
	/// </summary>
	internal class TabDlgBehaviour : DlgBehaviourBase
	{
	}
}
