using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XMainInterfaceBehaviour : DlgBehaviourBase
	{
	}
}
