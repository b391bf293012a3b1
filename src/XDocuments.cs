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
		// The host being made: a document that looks up another as it is attached finds it here,
		// before XGame holds the host.
		private static XDocuments _building;

		public XDocuments()
		{
			List<XComponent> documents = new List<XComponent>();
			foreach (uint uuID in XSingleton<XComponentMgr>.singleton.DocumentIDs)
			{
				XComponent document = (XComponent)Activator.CreateInstance(XSingleton<XComponentMgr>.singleton.GetComponentType(uuID));
				this._components[document.ID] = document;
				documents.Add(document);
			}
			// Every document is there before the first is attached.
			XDocuments._building = this;
			foreach (XComponent document in documents)
			{
				document.OnAttachToHost(this);
			}
			XDocuments._building = null;
		}

		public XBagDocument XBagDoc
		{
			get
			{
				return this.GetXComponent(XBagDocument.uuID) as XBagDocument;
			}
		}

		public XBattleDocument XBattleDoc
		{
			get
			{
				return this.GetXComponent(XBattleDocument.uuID) as XBattleDocument;
			}
		}

		public XSpectateSceneDocument XSpectateSceneDoc
		{
			get
			{
				return this.GetXComponent(XSpectateSceneDocument.uuID) as XSpectateSceneDocument;
			}
		}

		public static T GetSpecificDocument<T>(uint uuID) where T : XDocComponent
		{
			return (XDocuments._building ?? XSingleton<XGame>.singleton.Doc).GetXComponent(uuID) as T;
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
