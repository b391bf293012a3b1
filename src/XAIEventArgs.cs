namespace XMainClient
{
	/// <summary>
	/// An event for the AI: its type and argument (the name of what happened).
	/// </summary>
	internal class XAIEventArgs : XEventArgs
	{
		public bool DepracatedPass;

		public int EventType;

		public string EventArg;

		public XAIEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_AIEvent;
		}

		public override void Recycle()
		{
			this.DepracatedPass = false;
			this.EventType = 0;
			this.EventArg = null;
			base.Recycle();
		}
	}
}
