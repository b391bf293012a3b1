using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The main screen over the scene, with the buttons of the systems.
	/// </summary>
	internal class XMainInterface : DlgBase<XMainInterface, XMainInterfaceBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/MainInterface";
			}
		}

		// A system's activity button shows while its document says so.
		public void RefreshH5ButtonState(XSysDefine sys, bool redraw = true)
		{
			bool show;
			switch (sys)
			{
			case XSysDefine.XSys_GuildFish_Double:
				show = XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID).MainInterfaceState;
				break;
			default:
				show = XSingleton<XGameSysMgr>.singleton.IsSystemOpened(sys);
				break;
			}
			base.uiBehaviour.GetH5Button(sys).SetVisible(show);
		}

		// A system button's ID is the system it opens.
		public bool OnSysIconClicked(IXUIButton btn)
		{
			XSingleton<XGameSysMgr>.singleton.OpenSystem((XSysDefine)((int)btn.ID), 0UL);
			return true;
		}

		public void SetPromotionButtonVisible(bool visible)
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_PromotionBtn.SetVisible(visible);
		}
	}
}
