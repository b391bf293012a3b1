using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// Dialog behaviour with no members of its own beyond DlgBehaviourBase.
	/// </summary>
	internal class GiftClaimBehaviour : DlgBehaviourBase
	{
	}
}
