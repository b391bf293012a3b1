/*
 * Runs the letter popup, which has a close button and an OK button. OK switches the user to the
 * main recruit dialog: it sets that dialog's currentTabID to 2, shows it with animation, and then
 * hides this popup.
 */
using UnityEngine;

using XMainClient.UI.UICommon;
using XUtliPoolLib;
using UILib;

namespace XMainClient.UI
{
	internal class AssemblyLetterlDlg : DlgBase<AssemblyLetterlDlg, AssemblyLetterlBehaviour>
	{
		public override string fileName
		{
			get { return "Overseas/AssemblyLetterlDlg"; }
		}

		public override int sysid
		{
			get { return XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_MilitaryRank); }
		}

		public XInviteCodeEventDocument m_doc;

		protected override void Init()
		{
			base.Init();
			m_doc = XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID);
		}
		public override void RegisterEvent()
		{
			base.RegisterEvent();
			uiBehaviour.m_Close.RegisterSpriteClickEventHandler(OnCloseClick);
			uiBehaviour.m_OK.RegisterSpriteClickEventHandler(OnOKClick);
		}

		protected override void OnShow()
		{
			base.OnShow();

		}
		protected override void OnHide()
		{
			base.OnHide();
		}

		public void OnCloseClick(IXUISprite sp)
		{
			DlgBase<AssemblyLetterlDlg, AssemblyLetterlBehaviour>.singleton.SetVisible(false,true);
		}
		public void OnOKClick(IXUISprite sp)
		{
			// Set before showing, so when SetupUI calls SetupTabUI with currentTabID, the code
			// input panel is the one drawn.
			DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton.currentTabID = 2;
			DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton.SetVisibleWithAnimation(true);
			DlgBase<AssemblyLetterlDlg, AssemblyLetterlBehaviour>.singleton.SetVisible(false,true);
		}


	}
}
