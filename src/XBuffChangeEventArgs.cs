namespace XMainClient
{
	/// <summary>
	/// A buff was added to or removed from an entity.
	/// </summary>
	internal class XBuffChangeEventArgs : XEventArgs
	{
		public XEntity entity;
		public UIBuffInfo addBuff;
		public UIBuffInfo removeBuff;

		public XBuffChangeEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_BuffChange;
		}
	}
}
