using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The hall's main screen, with a small button for each system that has something waiting
	/// (named by the system under H5Buttons).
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

		// The button of the system shows while its document has something for it; a loaded screen
		// is brought up to date at once.
		public void RefreshH5ButtonState(XSysDefine sys, bool redPoint)
		{
			if (!this.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_H5Buttons.Find(sys.ToString()).gameObject.SetActive(this.IsH5ButtonShown(sys));
		}

		private bool IsH5ButtonShown(XSysDefine sys)
		{
			XRandomBossDocument randomBossDoc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
			switch (sys)
			{
			case XSysDefine.XSys_RandomBossInvited:
				return randomBossDoc.InvitedCount > 0;
			case XSysDefine.XSys_RandBoss_GuildBoss:
				return !randomBossDoc.IsDeadGuildBoss;
			}
			return XSingleton<XGameSysMgr>.singleton.IsSystemOpened(sys);
		}
	}
}
