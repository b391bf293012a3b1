using System;
using XMainClient.UI.UICommon;
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class UiUtility : XSingleton<UiUtility>
	{
		public void ShowSystemTip(string text, string color = "fece00")
		{
			DlgBase<XSystemTipView, XSystemTipBehaviour>.singleton.ShowTip(text, color);
		}

		// An error code's text is the string table's row named for it.
		public void ShowSystemTip(ErrorCode errcode, string color = "fece00")
		{
			this.ShowSystemTip(XStringDefineProxy.GetString(errcode.ToString()), color);
		}

		public void ShowErrorCode(ErrorCode errcode)
		{
			this.ShowSystemTip(errcode, "fece00");
		}

		public void OnGetInvalidRequest(string request)
		{
			this.ShowSystemTip(XStringDefineProxy.GetString(ErrorCode.ERR_INVALID_REQUEST.ToString(), request), "fece00");
		}

		public void ShowModalDialog(string label, string firstBtn, string secondBtn, ButtonClickEventHandler handler)
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.Show(label, firstBtn, secondBtn, handler);
		}

		public string GetItemQualityFrame(int quality)
		{
			return string.Format("kuang_dj_{0}", quality);
		}

		// The config's ItemQualityColor lists the colours from quality 0 up; a quality past it takes the last.
		public string GetItemQualityRGB(int quality)
		{
			string[] colors = XSingleton<XGlobalConfig>.singleton.GetValue("ItemQualityColor").Split('|');
			return colors[Math.Max(0, Math.Min(quality, colors.Length - 1))];
		}

		// An item icon's ID is the id of its item.
		public void OnItemClick(IXUISprite iSp)
		{
			this.ShowTooltipDialog((int)iSp.ID, iSp, 0u);
		}

		public void OnBindItemClick(IXUISprite iSp)
		{
			this.ShowTooltipDialog(XBagDocument.MakeXItem((int)iSp.ID, true), null, iSp, false, 0u, false);
		}

		public void SetItemClick(Transform item, int itemID)
		{
			IXUISprite icon = item.Find("Icon").GetComponent("XUISprite") as IXUISprite;
			icon.ID = (ulong)itemID;
			icon.RegisterSpriteClickEventHandler(this.OnItemClick);
		}

		public void ShowTooltipDialog(int itemID, IXUISprite icon, uint profession = 0u)
		{
			this.ShowTooltipDialog(XBagDocument.MakeXItem(itemID, false), null, icon, false, profession, false);
		}

		// Shows the item in the tooltip of its kind, its power counted for the player. The engine
		// places the tooltip by the icon; no caller shows what the last flag selects.
		public void ShowTooltipDialog(XItem mainItem, XItem compareItem, IXUISprite icon, bool bShowButtons = false, uint profession = 0u, bool flag = false)
		{
			if (mainItem == null || mainItem.itemConf == null)
			{
				return;
			}
			IXItemDescription description = mainItem.Description;
			TooltipParam param = XSingleton<TooltipParam>.singleton;
			param.mainAttributes = XSingleton<XAttributeMgr>.singleton.XPlayerData;
			param.compareAttributes = XSingleton<XAttributeMgr>.singleton.XPlayerData;
			XBodyBag bag = param.BodyBag ?? description.BodyBag;
			param.bEquiped = bag != null && bag.HasItem(mainItem.uid);
			description.TooltipDlg.ShowToolTip(mainItem, compareItem, bShowButtons, profession);
		}

		// Compared with what is worn in the item's slot, unless that is the item itself.
		public void ShowTooltipDialogWithSearchingCompare(XItem item, IXUISprite icon)
		{
			if (item == null)
			{
				return;
			}
			XBodyBag bag = item.Description.BodyBag;
			int slot = this.GetBodySlot(item);
			XItem compareItem = bag != null && slot >= 0 ? bag[slot] : null;
			if (compareItem != null && compareItem.uid == item.uid)
			{
				compareItem = null;
			}
			this.ShowTooltipDialog(item, compareItem, icon, false, 0u, false);
		}

		// The slot is the equip position of equipment and the artifact position of an artifact;
		// other kinds are not worn in a slot (-1).
		private int GetBodySlot(XItem item)
		{
			if (item.Type == ItemType.EQUIP)
			{
				EquipList.RowData equip = XBagDocument.GetEquipConf(item.itemID);
				return equip == null ? -1 : equip.EquipPos;
			}
			if (item.Type == ItemType.ARTIFACT)
			{
				ArtifactListTable.RowData artifact = ArtifactDocument.GetArtifactListRowData((uint)item.itemID);
				return artifact == null ? -1 : (int)artifact.ArtifactPos;
			}
			return -1;
		}

		// Shows the item's tooltip with where it is got. No caller gives the object or the flag.
		public void ShowItemAccess(int itemid, GameObject go = null, bool flag = false)
		{
			this.ShowTooltipDialog(itemid, null, 0u);
			DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.ShowAccess(itemid);
		}

		public void ShowAcessWithoutToolTip(XItem item)
		{
			DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.ShowAccess(item.itemID);
		}

		// Names the item that is short and shows where it is got.
		public void LackItemTips(int itemID)
		{
			this.ShowSystemTip(XStringDefineProxy.GetString("ITEM_NOT_ENOUGH", XBagDocument.GetItemName(itemID, 0u)), "fece00");
			this.ShowItemAccess(itemID, null, false);
		}
	}
}
