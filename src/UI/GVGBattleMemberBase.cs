using TALNEVEX;
using UILib;
using UnityEngine;

namespace XMainClient.UI
{
	/// <summary>
	/// Fills one row of a battle rank board: the place and the role's name here, the rest by the
	/// kind of battle.
	/// </summary>
	internal abstract class GVGBattleMemberBase
	{
		public void Setup(Transform t, GmfRole role, int index)
		{
			(t.Find("Rank").GetComponent("XUILabel") as IXUILabel).SetText((index + 1).ToString());
			(t.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(role.rolename);
			this.SetupOtherMemberInfo(t, role);
		}

		protected abstract void SetupOtherMemberInfo(Transform t, GmfRole role);
	}
}
