/*
 * Behaviour that finds the Name label under Bg when it wakes.
 */
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient.UI
{
	internal class PresentBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Name;

		private void Awake()
		{
			this.m_Name = (base.transform.Find("Bg/Name").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
