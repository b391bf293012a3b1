using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The mall, opened at the shop of a system.
	/// </summary>
	internal class MallSystemDlg : DlgBase<MallSystemDlg, MallSystemBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/MallSystemDlg";
			}
		}

		// The system whose shop is shown.
		public XSysDefine ShopSystem { get; private set; }

		// No caller shows what the second argument selects; nothing here depends on it.
		public void ShowShopSystem(XSysDefine system, ulong param = 0UL)
		{
			this.ShopSystem = system;
			this.SetVisible(true, true);
		}
	}
}
