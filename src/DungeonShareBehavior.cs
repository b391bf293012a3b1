/*
 * Dialog behaviour with no members of its own beyond DlgBehaviourBase.
 */
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class DungeonShareBehavior : DlgBehaviourBase
	{
	}
}
