using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The skills of the battle screen: the casts aimed with the skill joystick.
	/// </summary>
	internal class XBattleSkillDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBattleSkillDocument");

		public override uint ID
		{
			get
			{
				return XBattleSkillDocument.uuID;
			}
		}

		// The direction of the last skill cast from the skill joystick, and how many were cast.
		public Vector3 JoystickCastDirection { get; private set; }

		public int JoystickCastCount { get; private set; }

		// The skill goes toward where the joystick aims when it is let go.
		public void CastSkillFromSkillJoystick()
		{
			this.JoystickCastDirection = XSingleton<XSkillVirtualTab>.singleton.Direction;
			this.JoystickCastCount++;
		}
	}
}
