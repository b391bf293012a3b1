using XMainClient.UI.UICommon;

namespace XMainClient
{
	// No widget of the friends screen is used by the members of this build.
	internal class XFriendsBehaviour : DlgBehaviourBase
	{
	}
}
