namespace XMainClient
{
	/// <summary>
	/// The base of documents: the state of one feature, hosted by XDocuments.
	/// </summary>
	internal abstract class XDocComponent : XComponent
	{
		public virtual void OnEnterSceneFinally()
		{
		}

		public virtual void OnLeaveScene()
		{
		}

		public virtual void PostUpdate(float fDeltaT)
		{
		}

		protected virtual void OnReconnected(XReconnectedEventArgs arg)
		{
		}

		internal void Reconnect(XReconnectedEventArgs arg)
		{
			this.OnReconnected(arg);
		}
	}
}
