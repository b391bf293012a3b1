using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The item drawers, one for each kind of item that has its own; an item is drawn by the drawer
	/// its description names.
	/// </summary>
	internal class XItemDrawerMgr : XSingleton<XItemDrawerMgr>
	{
		public XItemDrawer normalItemDrawer = new XItemDrawer();

		public XItemDrawer equipItemDrawer = new XItemDrawer();

		public XItemDrawer emblemItemDrawer = new XItemDrawer();

		public XItemDrawer jadeItemDrawer = new XItemDrawer();

		// No item draws the widget empty.
		public void DrawItem(GameObject go, XItem item)
		{
			XItemDrawer drawer = item == null ? this.normalItemDrawer : item.Description.ItemDrawer;
			drawer.DrawItem(go, item);
		}
	}
}
