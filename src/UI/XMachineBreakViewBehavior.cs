/*
 * An empty dialog behaviour that declares no fields and binds no widgets.
 */
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XMachineBreakViewBehavior : DlgBehaviourBase
	{
	}
}
