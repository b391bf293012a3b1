namespace XMainClient
{
	/// <summary>
	/// A role on the character select stage, shown by its dummy.
	/// </summary>
	internal class XActor
	{
		public XDummy Dummy;

		// Set when the actor's dummy is to be made anew.
		public bool Replaced;

		public void ReplaceActor(XDummy actor)
		{
			this.Dummy = actor;
		}
	}
}
