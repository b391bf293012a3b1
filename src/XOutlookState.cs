namespace XMainClient
{
	/// <summary>
	/// The state a role shows itself in, as its outlook carries it.
	/// </summary>
	internal class XOutlookState
	{
		public TALNEVEX.OutLookStateType type;
	}
}
