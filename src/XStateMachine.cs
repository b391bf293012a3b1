namespace XMainClient
{
	/// <summary>
	/// An entity's state: the one it is forced into at present.
	/// </summary>
	internal class XStateMachine
	{
		public XForceState Current { get; set; }
	}
}
