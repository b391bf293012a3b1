using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	// The callers in this build only open the notice.
	internal class GuildMinePVPBeginBehaviour : DlgBehaviourBase
	{
	}
}
