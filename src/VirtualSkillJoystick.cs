using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The aiming joystick of a skill button: a panel around the touch's centre with a knob that
	/// follows the drag.
	/// </summary>
	internal class VirtualSkillJoystick : DlgBase<VirtualSkillJoystick, VirtualSkillJoystickBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Battle/VirtualSkillJoystick";
			}
		}

		// Shows the panel centred on the screen point, or hides it.
		public void ShowPanel(bool show, Vector2 center)
		{
			if (!show)
			{
				this.SetVisible(false, true);
				return;
			}
			this.SetVisible(true, true);
			base.uiBehaviour.m_Panel.gameObject.transform.localPosition = new Vector3(center.x, center.y, 0f);
		}

		// Puts the knob distance pixels from the centre, at angle degrees turned clockwise from the right.
		public void SetJoystickPos(float distance, float angle)
		{
			this.Load();
			double radian = angle * System.Math.PI / 180.0;
			base.uiBehaviour.m_Joystick.gameObject.transform.localPosition = new Vector3((float)(distance * System.Math.Cos(radian)), (float)(-distance * System.Math.Sin(radian)), 0f);
		}
	}
}
