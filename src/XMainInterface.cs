using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The main screen of the hall. This build has only its task navigation part, which nothing
	/// creates yet.
	/// </summary>
	internal class XMainInterface : DlgBase<XMainInterface, XMainInterfaceBehaviour>
	{
		public TaskNaviHandler _TaskNaviHandler;
	}
}
