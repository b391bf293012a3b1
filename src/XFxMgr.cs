/*
 * Creates effect objects and optionally parents them under a transform, and destroys them by
 * stopping the effect and then destroying its GameObject. CreateUIFx passes straight through to
 * CreateFx, and DestroyFx ignores null.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFxMgr : XSingleton<XFxMgr>
	{
		public XFx CreateFx(string location, Transform parent = null, bool async = true)
		{
			XFx fx = new XFx(location);
			if (parent != null)
			{
				fx.gameObject.transform.SetParent(parent);
			}
			return fx;
		}

		public XFx CreateUIFx(string location, Transform parent, bool async = false)
		{
			return this.CreateFx(location, parent, async);
		}

		public void DestroyFx(XFx fx, bool bImm = true)
		{
			if (fx != null)
			{
				fx.Stop();
				UnityEngine.Object.Destroy(fx.gameObject);
			}
		}
	}
}
