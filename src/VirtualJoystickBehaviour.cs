/*
 * Finds the joystick's Panel sprite, and the Joystick sprite inside it, when the object wakes.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class VirtualJoystickBehaviour : DlgBehaviourBase
	{
		public IXUISprite m_Panel;

		public IXUISprite m_Joystick;

		private void Awake()
		{
			this.m_Panel = (base.transform.Find("Panel").GetComponent("XUISprite") as IXUISprite);
			this.m_Joystick = (base.transform.Find("Panel/Joystick").GetComponent("XUISprite") as IXUISprite);
		}
	}
}
