using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A marker (a prefab under UI/Common) put on item icons: each icon holds at most one, taken
	/// from a pool and given back when the icon no longer needs it.
	/// </summary>
	internal class XItemMorePowerfulTipMgr
	{
		private GameObject m_Tpl;

		private XUIPool m_Pool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private Dictionary<IXUISprite, GameObject> m_Tips = new Dictionary<IXUISprite, GameObject>();

		private List<GameObject> m_Free = new List<GameObject>();

		public void Load(string name)
		{
			this.m_Tpl = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/Common/" + name);
			this.m_Tpl.name = name;
		}

		public void SetupPool(GameObject parent)
		{
			this.m_Tpl.transform.SetParent(parent.transform);
			this.m_Pool.SetupPool(parent, this.m_Tpl, 2u, false);
		}

		public void SetTip(IXUISprite icon)
		{
			if (this.m_Tips.ContainsKey(icon))
			{
				return;
			}
			GameObject tip;
			if (this.m_Free.Count > 0)
			{
				tip = this.m_Free[this.m_Free.Count - 1];
				this.m_Free.RemoveAt(this.m_Free.Count - 1);
			}
			else
			{
				tip = this.m_Pool.FetchGameObject(false);
			}
			tip.name = this.m_Tpl.name;
			tip.transform.SetParent(icon.gameObject.transform);
			tip.SetActive(true);
			this.m_Tips[icon] = tip;
		}

		public void ReturnInstance(IXUISprite icon)
		{
			GameObject tip;
			if (this.m_Tips.TryGetValue(icon, out tip))
			{
				tip.SetActive(false);
				this.m_Tips.Remove(icon);
				this.m_Free.Add(tip);
			}
		}

		public void ReturnAll()
		{
			foreach (IXUISprite icon in new List<IXUISprite>(this.m_Tips.Keys))
			{
				this.ReturnInstance(icon);
			}
		}
	}
}
