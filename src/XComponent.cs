using XUtliPoolLib;

namespace XMainClient
{
	internal abstract class XComponent
	{
		public delegate bool XEventHandler(XEventArgs e);

		public abstract uint ID { get; }

		public XObject Host { get; private set; }

		public virtual void OnAttachToHost(XObject host)
		{
			this.Host = host;
			this.EventSubscribe();
		}

		public virtual void OnDetachFromHost()
		{
			XSingleton<XEventMgr>.singleton.RemoveRegist(this);
			this.Host = null;
		}

		protected virtual void EventSubscribe()
		{
		}

		protected void RegisterEvent(XEventDefine eventID, XEventHandler handler)
		{
			XSingleton<XEventMgr>.singleton.AddRegist(eventID, this, handler);
		}

		// The entity the component works for, where it has one.
		protected XEntity _entity;

		// Called once the component is on its host; a component that sets itself up then overrides it.
		public virtual void Attached()
		{
		}
	}
}
