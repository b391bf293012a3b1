using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XChatBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_WorldSpeakTimes;

		private void Awake()
		{
			this.m_WorldSpeakTimes = (base.transform.Find("WorldSpeakTimes").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
