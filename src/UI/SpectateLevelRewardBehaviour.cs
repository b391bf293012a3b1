/*
 * Dialog behaviour that adds nothing, so it only registers with the UI manager.
 */
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class SpectateLevelRewardBehaviour : DlgBehaviourBase
	{
	}
}
