using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The equipment creation dialog: its inherit page shows when the dialog opens.
	/// </summary>
	internal class EquipCreateDlg : DlgBase<EquipCreateDlg, EquipCreateBehaviour>
	{
		public XEquipInheritHandler m_equipInheritHandler;

		// The level-up page; this build has none, so it stays null.
		public EquipLevelUpHandler m_equipLevelUpHandler;

		public override string fileName
		{
			get
			{
				return "GameSystem/EquipCreateDlg";
			}
		}

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<XEquipInheritHandler>(ref this.m_equipInheritHandler, base.uiBehaviour.m_Pages, false, this);
		}

		protected override void OnUnload()
		{
			base.OnUnload();
			DlgHandlerBase.EnsureUnload<XEquipInheritHandler>(ref this.m_equipInheritHandler);
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.m_equipInheritHandler.SetVisible(true);
		}
	}
}
