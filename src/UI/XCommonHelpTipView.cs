using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The help of a system: the string table's row named for the system.
	/// </summary>
	internal class XCommonHelpTipView : DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/CommonHelpTip";
			}
		}

		public override void RegisterEvent()
		{
			base.uiBehaviour.m_Close.RegisterSpriteClickEventHandler(this.OnCloseClick);
		}

		public void ShowHelp(XSysDefine sys)
		{
			this.SetVisible(true, true);
			base.uiBehaviour.m_Content.SetText(XStringDefineProxy.GetString(sys.ToString()));
		}

		private void OnCloseClick(IXUISprite sp)
		{
			this.SetVisible(false, true);
		}
	}
}
