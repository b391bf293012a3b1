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
	}
}
