/*
 * Finds the two labels under Bg/Guild when the object wakes; they show another player's guild name
 * and guild level.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XOtherPlayerInfoBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_GuildName;

		public IXUILabel m_GuildLevel;

		private void Awake()
		{
			this.m_GuildName = (base.transform.Find("Bg/Guild/Name").GetComponent("XUILabel") as IXUILabel);
			this.m_GuildLevel = (base.transform.Find("Bg/Guild/Level").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
