namespace UILib
{
	// Nothing is drawn: the group only keeps whether it was last played and in which direction.
	public class XUIPlayTweenGroup : XUIObject, IXUIPlayTweenGroup
	{
		public bool Playing { get; private set; }

		public bool Forward { get; private set; } = true;

		public void PlayTween(bool bForward)
		{
			this.Forward = bForward;
			this.Playing = true;
		}

		public void ResetTween(bool bForward)
		{
			this.Forward = bForward;
			this.Playing = false;
		}
	}
}
