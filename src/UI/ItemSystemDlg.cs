using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The item systems' dialog (enhance, smelt and the rest, by tab).
	/// </summary>
	internal class ItemSystemDlg : DlgBase<ItemSystemDlg, TabDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "ItemNew/ItemSystemDlg";
			}
		}

		// The list of equipment on the left; the panels of the systems pop up on the right.
		public XEquipListHandler _equipHandler;

		public XEquipReforgeHandler _equipReforgeHandler;

		public XEquipStuntHandler _equipStuneHandler;

		private DlgHandlerBase m_popHandler;

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<XEquipListHandler>(ref this._equipHandler, base.uiBehaviour.transform.Find("EquipList"), false, this);
			DlgHandlerBase.EnsureCreate<XEquipReforgeHandler>(ref this._equipReforgeHandler, base.uiBehaviour.transform, false, this);
			DlgHandlerBase.EnsureCreate<XEquipStuntHandler>(ref this._equipStuneHandler, base.uiBehaviour.transform, false, this);
			DlgHandlerBase.EnsureCreate<EquipInjectPsychicHandler>(ref this._equipInjectPsychicHandler, base.uiBehaviour.transform, false, this);
		}

		protected override void OnUnload()
		{
			base.OnUnload();
			DlgHandlerBase.EnsureUnload<XEquipListHandler>(ref this._equipHandler);
			DlgHandlerBase.EnsureUnload<XEquipReforgeHandler>(ref this._equipReforgeHandler);
			DlgHandlerBase.EnsureUnload<XEquipStuntHandler>(ref this._equipStuneHandler);
			DlgHandlerBase.EnsureUnload<EquipInjectPsychicHandler>(ref this._equipInjectPsychicHandler);
			this.m_popHandler = null;
		}

		protected override void OnShow()
		{
			base.OnShow();
			this._equipHandler.SetVisible(true);
		}

		// Shows the panel on the right, in place of the one shown there before.
		public void ShowRightPopView(DlgHandlerBase handler)
		{
			if (this.m_popHandler != null && this.m_popHandler != handler && this.m_popHandler.IsVisible())
			{
				this.m_popHandler.SetVisible(false);
			}
			handler.SetVisible(true);
			this.OnPopHandlerSetVisible(true, handler);
		}

		// A panel on the right tells that it shows or hides.
		public void OnPopHandlerSetVisible(bool visible, DlgHandlerBase handler = null)
		{
			this.m_popHandler = visible ? handler : null;
		}

		public EquipInjectPsychicHandler _equipInjectPsychicHandler;
	}
}
