using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The battle screen's move joystick: a round panel with a knob.
	/// </summary>
	internal class VirtualJoystick : DlgBase<VirtualJoystick, VirtualJoystickBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Battle/VirtualJoystick";
			}
		}

		public float GetPanelRadius()
		{
			this.Load();
			return base.uiBehaviour.m_Panel.spriteWidth / 2f;
		}

		public float GetJoystickRadius()
		{
			this.Load();
			return base.uiBehaviour.m_Joystick.spriteWidth / 2f;
		}
	}
}
