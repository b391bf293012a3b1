using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A player's role in the scene: the local player or another one; its carried pet follows it.
	/// </summary>
	internal class XRole : XEntity
	{
		public XMonsterPet MonsterPet;

		// The clip played in place of the animation of the role's state; null while that one plays.
		public string SpecifiedAnimation { get; private set; }

		public void PlaySpecifiedAnimation(string clip)
		{
			this.SpecifiedAnimation = clip;
		}

		// The length of the clip played, -1 when there is no clip to play. Clips are art, which
		// this build does not hold: each plays as a blank placeholder, whose length is 0.
		public float PlaySpecifiedAnimationGetLength(string clip)
		{
			if (string.IsNullOrEmpty(clip))
			{
				return -1f;
			}
			this.PlaySpecifiedAnimation(clip);
			return 0f;
		}

		public void PlayStateBack()
		{
			this.SpecifiedAnimation = null;
		}

		// The effect of a spirit skill's buff on the role, while it shows.
		public XFx DragonSoulBuffFx { get; private set; }

		// Plays the buff effect of a spirit skill on the role, in place of one still showing.
		public void PlayGotDragonSoulBuffEffect(string location)
		{
			if (this.DragonSoulBuffFx != null)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(this.DragonSoulBuffFx, true);
			}
			this.DragonSoulBuffFx = XSingleton<XFxMgr>.singleton.CreateFx(location, null, true);
			this.DragonSoulBuffFx.Play(this.MoveObj, Vector3.zero, Vector3.one, 1f, true, false, "", 0f);
		}

		// Takes the carried pet out of the scene; the flag is not read by any caller in this build.
		public void DestroyMonsterPet(bool flag)
		{
			if (this.MonsterPet != null)
			{
				XSingleton<XEntityMgr>.singleton.DestroyEntity(this.MonsterPet);
				this.MonsterPet = null;
			}
		}
	}
}
