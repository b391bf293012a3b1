using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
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

		// Digits grouped by thousands. No caller shows what the bool selects; nothing here depends on it.
		public string NumberFormat(ulong number, bool flag)
		{
			return number.ToString("N0", CultureInfo.InvariantCulture);
		}

		// Time units, largest first, numbered from 1: day, hour, minute, second.
		private static readonly int[] TimeUnitSeconds = new int[] { 86400, 3600, 60, 1 };

		private static readonly string[] TimeUnitKeys = new string[] { "TIME_DAY", "TIME_HOUR", "TIME_MINUTE", "TIME_SECOND" };

		/// <summary>
		/// A time as a clock ("02:05", "01:02:05"): from the largest unit that is not zero, at least
		/// lowCount and at most upCount units, none smaller than unit minUnit. isCarry rounds the
		/// last unit shown up when what is cut off is not zero; needPadding writes two digits.
		/// </summary>
		public string TimeFormatString(int time, int lowCount, int upCount, int minUnit, bool isCarry = false, bool needPadding = true)
		{
			int seconds = Math.Max(time, 0);
			int last = Math.Max(0, Math.Min(minUnit, TimeUnitSeconds.Length) - 1);
			int first = 0;
			while (first < last && seconds < TimeUnitSeconds[first])
			{
				first++;
			}
			first = Math.Max(0, Math.Min(first, last - lowCount + 1));
			last = Math.Min(last, first + upCount - 1);
			if (isCarry && seconds % TimeUnitSeconds[last] != 0)
			{
				seconds += TimeUnitSeconds[last] - seconds % TimeUnitSeconds[last];
			}
			StringBuilder text = new StringBuilder();
			for (int i = first; i <= last; i++)
			{
				int count = (i == first) ? seconds / TimeUnitSeconds[i] : seconds % TimeUnitSeconds[i - 1] / TimeUnitSeconds[i];
				if (i > first)
				{
					text.Append(':');
				}
				text.Append(needPadding ? count.ToString("00") : count.ToString());
			}
			return text.ToString();
		}

		/// <summary>
		/// A duration in words ("2m 5s"): from the largest unit that is not zero, at most maxUnits
		/// units; units that are zero after the first are left out.
		/// </summary>
		public string TimeDuarationFormatString(int time, int maxUnits)
		{
			int seconds = Math.Max(time, 0);
			List<string> parts = new List<string>();
			bool started = false;
			for (int i = 0; i < TimeUnitSeconds.Length && maxUnits > 0; i++)
			{
				int count = seconds / TimeUnitSeconds[i];
				seconds %= TimeUnitSeconds[i];
				if (started || count > 0 || i == TimeUnitSeconds.Length - 1)
				{
					started = true;
					maxUnits--;
					if (count > 0 || parts.Count == 0)
					{
						parts.Add(XStringDefineProxy.GetString(TimeUnitKeys[i], count));
					}
				}
			}
			return string.Join(" ", parts);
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

		// The question with the OK and Cancel buttons of the string table.
		public void ShowModalDialog(string label, ButtonClickEventHandler handler)
		{
			this.ShowModalDialog(label, XStringDefineProxy.GetString("COMMON_OK"), XStringDefineProxy.GetString("COMMON_CANCEL"), handler);
		}

		// A time in seconds since 1970-01-01 UTC as this device's local time. No caller shows what the
		// flag selects; nothing here depends on it.
		public DateTime TimeNow(long time, bool flag)
		{
			return DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime;
		}

		// Where the item that a draw asks for is got.
		public void ShowGachaAcessTips(uint itemID)
		{
			DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.ShowAccess((int)itemID);
		}

		// A table text writes its line breaks as "\n".
		public string ReplaceReturn(string text)
		{
			return text == null ? null : text.Replace("\\n", "\n");
		}

		// The component of the interface T on the child at path.
		public T GetCom<T>(Transform parent, string path) where T : class
		{
			Transform child = parent.Find(path);
			return child == null ? null : child.GetComponent<T>();
		}

		// A time in seconds since 1970 written by a date format. No caller shows what the flag
		// selects; nothing here depends on it.
		public string TimeFormatSince1970(uint time, string format, bool flag)
		{
			return this.TimeNow((long)time, flag).ToString(format, CultureInfo.InvariantCulture);
		}

		// Numbers of a billion and more are written in billions with one decimal.
		public string NumberFormatBillion(ulong number)
		{
			if (number < 1000000000UL)
			{
				return this.NumberFormat(number, false);
			}
			return XStringDefineProxy.GetString("NUMBER_BILLION", (number / 1000000000.0).ToString("0.#", CultureInfo.InvariantCulture));
		}

		public void ShowModalDialog(string label, string firstBtn, string secondBtn, ButtonClickEventHandler handler, ButtonClickEventHandler handler2, bool flag, XTempTipDefine tempTip, int flag2)
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.Show(label, firstBtn, secondBtn, handler, handler2, flag, tempTip, flag2);
		}

		public void CloseModalDlg()
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false, true);
		}

		public string TimeFormatSince1970(uint time, string format)
		{
			return this.TimeFormatSince1970(time, format, false);
		}

		// A notice with one button text; either button closes it.
		public void ShowModalDialog(string label, string btnText)
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.Show(label, btnText, string.Empty, null);
		}

		// How long ago, in words ("5m ago"), from the seconds since then.
		public string TimeAgoFormatString(int time)
		{
			return XStringDefineProxy.GetString("TIME_AGO", this.TimeDuarationFormatString(time, 1));
		}

		// The percents of its range that mark a sprite equipment attribute's colours, from the config.
		public List<int> SpriteEquipMarkList
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetIntList("SpriteEquipMarkList");
			}
		}

		// The percents of its range, min|max, where a sprite equipment attribute is a treasure.
		public List<int> SpriteEquipTreasureRang
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetIntList("SpriteEquipTreasureRang");
			}
		}

		// The item's tooltip, placed by the engine at the object clicked.
		public void ShowDetailTooltip(int itemID, GameObject go)
		{
			this.ShowTooltipDialog(itemID, null, 0u);
		}

		// A slot's name is the string table's row SpriteEquipPart_<slot>.
		public string GetSpriteEquipPartName(SpriteEquipPosition position)
		{
			return XStringDefineProxy.GetString("SpriteEquipPart_" + (int)position);
		}

		// The colour as rrggbb.
		public string GetColorStr(Color color)
		{
			return string.Format("{0:x2}{1:x2}{2:x2}", (int)Math.Round(color.r * 255f), (int)Math.Round(color.g * 255f), (int)Math.Round(color.b * 255f));
		}
	}
}
