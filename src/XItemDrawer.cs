using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Draws an item into an item widget: its icon into the child "Icon", its quality frame into
	/// "Quality" and its count into "Num".
	/// </summary>
	internal class XItemDrawer
	{
		public void DrawItem(GameObject go, int itemID, int count = 0, bool showCount = false)
		{
			this.DrawItem(go, XBagDocument.GetItemConf(itemID), count, showCount);
		}

		public void DrawItem(GameObject go, XItem item)
		{
			if (item == null)
			{
				this.DrawItem(go, (ItemList.RowData)null, 0, false);
				return;
			}
			this.DrawItem(go, item.itemConf, item.itemCount, false);
		}

		// No item draws the widget empty. The count shows when there is one, or when asked for.
		public void DrawItem(GameObject go, ItemList.RowData data, int count, bool showCount)
		{
			IXUISprite icon = go.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
			IXUISprite quality = go.transform.Find("Quality").GetComponent("XUISprite") as IXUISprite;
			IXUILabel num = go.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;
			if (data == null)
			{
				icon.SetSprite(string.Empty);
				quality.SetSprite(string.Empty);
				num.SetVisible(false);
				return;
			}
			icon.SetSprite(data.ItemIcon[0], data.ItemAtlas[0]);
			quality.SetSprite(XSingleton<UiUtility>.singleton.GetItemQualityFrame(data.ItemQuality));
			num.SetVisible(count > 0 || showCount);
			num.SetText(count.ToString());
		}
	}
}
