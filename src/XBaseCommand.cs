namespace XMainClient.Tutorial.Command
{
	/// <summary>
	/// A tutorial command: Execute does its step with the parameters of _cmd and tells whether the
	/// step is done.
	/// </summary>
	internal abstract class XBaseCommand
	{
		public XTutorialCmd _cmd;

		public bool Executed { get; private set; }

		public abstract bool Execute();

		// The part every command runs once its own work is done.
		protected void publicModule()
		{
			this.Executed = true;
		}
	}
}
