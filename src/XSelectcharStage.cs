using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The character select stage, where the roles stand as actors.
	/// </summary>
	internal class XSelectcharStage
	{
		public static void ShowBillboard(XDummy dummy)
		{
			if (dummy.BillBoard == null)
			{
				XSingleton<XComponentMgr>.singleton.CreateComponent(dummy, XBillboardComponent.uuID);
			}
			dummy.BillBoard.Visible = true;
		}
	}
}
