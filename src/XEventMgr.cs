using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Hands a fired event to the handlers that the components of its firer registered for it.
	/// </summary>
	internal class XEventMgr : XSingleton<XEventMgr>
	{
		private class Regist
		{
			public XEventDefine EventID;
			public XComponent Component;
			public XComponent.XEventHandler Handler;
		}

		private readonly List<Regist> _regists = new List<Regist>();

		public void AddRegist(XEventDefine eventID, XComponent component, XComponent.XEventHandler handler)
		{
			this._regists.Add(new Regist
			{
				EventID = eventID,
				Component = component,
				Handler = handler
			});
		}

		public void RemoveRegist(XComponent component)
		{
			this._regists.RemoveAll(r => r.Component == component);
		}

		public bool FireEvent(XEventArgs args)
		{
			bool handled = false;
			foreach (Regist regist in this._regists.ToArray())
			{
				if (regist.EventID == args.ArgsDefine && regist.Component.Host == args.Firer)
				{
					handled |= regist.Handler(args);
				}
			}
			args.Recycle();
			return handled;
		}

		// Fires the event after the delay; the token kills the timer before it fires.
		public uint FireEvent(XEventArgs args, float delay)
		{
			return XSingleton<XTimerMgr>.singleton.SetTimer(delay, param => this.FireEvent(args), null);
		}
	}
}
