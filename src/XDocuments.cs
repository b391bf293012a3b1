using System;
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The host of the documents: one instance of each document class in the build.
	/// </summary>
	internal class XDocuments : XObject
	{
		public XDocuments()
		{
			foreach (uint uuID in XSingleton<XComponentMgr>.singleton.DocumentIDs)
			{
				XSingleton<XComponentMgr>.singleton.CreateComponent(this, uuID);
			}
		}

		public XBagDocument XBagDoc
		{
			get
			{
				return this.GetXComponent(XBagDocument.uuID) as XBagDocument;
			}
		}

		public static T GetSpecificDocument<T>(uint uuID) where T : XDocComponent
		{
			return XSingleton<XGame>.singleton.Doc.GetXComponent(uuID) as T;
		}

		public IEnumerable<XDocComponent> Documents
		{
			get
			{
				foreach (XComponent component in this._components.Values)
				{
					yield return (XDocComponent)component;
				}
			}
		}

		public void OnEnterSceneFinally()
		{
			foreach (XDocComponent doc in this.Documents)
			{
				doc.OnEnterSceneFinally();
			}
		}

		public void OnLeaveScene()
		{
			foreach (XDocComponent doc in this.Documents)
			{
				doc.OnLeaveScene();
			}
		}

		public void OnReconnected(XReconnectedEventArgs arg)
		{
			foreach (XDocComponent doc in this.Documents)
			{
				doc.Reconnect(arg);
			}
		}

		public void PostUpdate(float fDeltaT)
		{
			foreach (XDocComponent doc in this.Documents)
			{
				doc.PostUpdate(fDeltaT);
			}
		}
	}
}
