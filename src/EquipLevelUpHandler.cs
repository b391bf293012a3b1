using UILib;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The level-up page of the equipment creation dialog: it lists the suits of the class chosen.
	/// </summary>
	internal class EquipLevelUpHandler : DlgHandlerBase
	{
		private int m_curProf;

		public void RefreshEquipSuitListUIByProf(int prof, bool refreshUI)
		{
			this.m_curProf = prof;
			if (refreshUI)
			{
				(base.transform.Find("Prof/V").GetComponent("XUILabel") as IXUILabel).SetText(XSingleton<XProfessionSkillMgr>.singleton.GetProfName(this.m_curProf));
			}
		}
	}
}
