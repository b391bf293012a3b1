/*
 * Client document for injecting psychic levels into equipment. It loads two tables asynchronously
 * and finds table rows by item quality, psychic level and equipment slot. It also sends the inject
 * and return requests and turns the server replies into handler redraws. SelectEquip stores the
 * chosen item, ticket and ticket flag, and ReqInjectPsychic saves the item's level so the reply
 * can report the change. The effect-path table and the protected-level table are each built on
 * first use and then cached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;
using TALNEVEX;


namespace XMainClient
{
	internal class EquipInjectPsychicDocument : XDocComponent
	{
		public static int MaxStar = 10;

		/// <summary>
		/// Hash of the class name. ID returns it, and Doc uses it to find this component on the
		/// game's document host.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("EquipInjectPsychicDocument");
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		public override uint ID
		{
			get
			{
				return EquipInjectPsychicDocument.uuID;
			}
		}

		public static EquipInjectPsychicDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(EquipInjectPsychicDocument.uuID) as EquipInjectPsychicDocument;
			}
		}

		public ulong SelectUid
		{
			get
			{
				return this.m_selectUid;
			}
		}

		public ulong TicketUid
		{
			get
			{
				return this.m_ticketUid;
			}
		}

		public bool UseTicket
		{
			get
			{
				return this.m_useTicket;
			}
		}

		/// <summary>
		/// Builds the lookup on first use, then decodes the value stored for the quality and slot
		/// key. It returns -1 when no protected row matched; a value of 1000 or more is divided by
		/// 1000 and reduced by one; a smaller value is returned as is. Example: a level 5 row with
		/// both Protect entries nonzero is stored as 6000, and 6000 / 1000 - 1 gives 5.
		/// </summary>
		public int GetLoopMaxLevel(uint quality, uint pos)
		{
			if (this.m_hadLoopNumLevelDic == null)
			{
				this.InitDic();
			}
			uint key = this.MakeKey(quality, pos);
			uint result = 0u;
			if (!this.m_hadLoopNumLevelDic.TryGetValue(key, out result))
			{
				return -1;
			}
			if (result >= 1000u)
			{
				return (int)(result / 1000u) - 1;
			}
			return (int)result;
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			// Both tables are queued before Execute runs, and the loader fills these static table
			// objects in place; every lookup below reads these same objects.
			EquipInjectPsychicDocument.AsyncLoader.AddTask("Table/EquipPsychic", EquipInjectPsychicDocument.m_equipPsyTab, false);
			EquipInjectPsychicDocument.AsyncLoader.AddTask("Table/ItemPsychic", EquipInjectPsychicDocument.m_itemPsyTab, false);
			EquipInjectPsychicDocument.AsyncLoader.Execute(callback);
		}

		public static void OnTableLoaded()
		{
		}

		public override void OnAttachToHost(XObject host)
		{
			base.OnAttachToHost(host);
		}

		protected override void EventSubscribe()
		{
			base.EventSubscribe();
		}

		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
		}

		public override void OnDetachFromHost()
		{
			base.OnDetachFromHost();
		}

		public void SetHandler(EquipInjectPsychicHandler handler)
		{
			this.m_handler = handler;
		}

		/// <summary>
		/// Resolves the bag item by UID and calls the private overload with the item's quality, its
		/// slot from the equip config and a psychic level. A level of 0 means the item's current
		/// injected level. Returns null for a missing item, a non-equipment item or an item with no
		/// config.
		/// </summary>
		public EquipPsychicTable.RowData GetEquipPsyRow(ulong itemUID, int level = 0)
		{
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(itemUID);
			if (itemByUID == null || itemByUID.itemConf == null || itemByUID.Type != ItemType.EQUIP)
			{
				return null;
			}
			EquipList.RowData equipConf = XBagDocument.GetEquipConf(itemByUID.itemID);
			if (equipConf == null)
			{
				return null;
			}
			if (level == 0)
			{
				level = (itemByUID as XEquipItem).injuectPsychic.CurLevel;
			}
			return this.GetEquipPsyRow((int)itemByUID.itemConf.ItemQuality, level, (int)equipConf.EquipPos);
		}

		/// <summary>
		/// Same as the UID overload, but for an item the caller already holds.
		/// </summary>
		public EquipPsychicTable.RowData GetEquipPsyRow(XItem item, int level = 0)
		{
			if (item == null || item.itemConf == null || item.Type != ItemType.EQUIP)
			{
				return null;
			}
			EquipList.RowData equipConf = XBagDocument.GetEquipConf(item.itemID);
			if (equipConf == null)
			{
				return null;
			}
			if (level == 0)
			{
				level = (item as XEquipItem).injuectPsychic.CurLevel;
			}
			return this.GetEquipPsyRow((int)item.itemConf.ItemQuality, level, (int)equipConf.EquipPos);
		}

		/// <summary>
		/// Linear scan of the item psychic table. The first row whose ItemID matches is returned,
		/// or null when none does.
		/// </summary>
		public ItemPsychicTable.RowData GetItemPsyRow(uint itemId)
		{
			if (EquipInjectPsychicDocument.m_itemPsyTab == null)
			{
				return null;
			}
			for (int i = 0; i < EquipInjectPsychicDocument.m_itemPsyTab.Table.Length; i++)
			{
				if (EquipInjectPsychicDocument.m_itemPsyTab.Table[i].ItemID == itemId)
				{
					return EquipInjectPsychicDocument.m_itemPsyTab.Table[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Non-equipment items are rejected, and items whose config has IsPsychic 0 are rejected
		/// with a tip, before the selection is stored. SelectUid, TicketUid and UseTicket therefore
		/// change only for an injectable item. UI work happens only while ItemSystemDlg is visible:
		/// an open handler is redrawn, otherwise the psychic panel is opened, and the equipment
		/// list is told which item is selected.
		/// </summary>
		public void SelectEquip(ulong equipUid, ulong ticketUid, bool useTicket)
		{
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(equipUid);
			if (itemByUID == null || itemByUID.Type != ItemType.EQUIP)
			{
				return;
			}
			EquipList.RowData equipConf = XBagDocument.GetEquipConf(itemByUID.itemID);
			if (equipConf == null)
			{
				return;
			}
            if (equipConf.IsPsychic == 0)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("EquipCannotPsychic"), "fece00");
                return;
            }
			this.m_selectUid = equipUid;
			this.m_ticketUid = ticketUid;
			this.m_useTicket = useTicket;
			if (!ItemSystemDlg.singleton.IsVisible())
			{
				return;
			}
			if (this.m_handler != null && this.m_handler.IsVisible())
			{
                this.m_handler.RefreshUI(false, false, 0);
                
			}
			else
			{
				ItemSystemDlg.singleton.ShowRightPopView(ItemSystemDlg.singleton._equipInjectPsychicHandler);
			}
			if (ItemSystemDlg.singleton._equipHandler != null)
			{
				ItemSystemDlg.singleton._equipHandler.SelectEquip(equipUid);
			}
		}

		/// <summary>
		/// Saves the item's level before sending, so OnInjectPsychicBack can report how many levels
		/// the reply moved it. The reply is handled there.
		/// </summary>
		public void ReqInjectPsychic(ulong equipUid, ulong ticketUid, uint type)
		{
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(equipUid);
			if (itemByUID == null)
			{
				return;
			}
			XEquipItem xequipItem = itemByUID as XEquipItem;
			this.m_lastlevel = xequipItem.injuectPsychic.CurLevel;
			RpcC2G_EquipInjectPsychic rpcC2G_EquipInjectPsychic = new RpcC2G_EquipInjectPsychic();
			rpcC2G_EquipInjectPsychic.oArg.operatorType = type;
			rpcC2G_EquipInjectPsychic.oArg.uid = equipUid;
			rpcC2G_EquipInjectPsychic.oArg.ticketUID = ticketUid;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_EquipInjectPsychic);
		}

		/// <summary>
		/// Sends only the item UID; the result arrives in OnPsychicReturn.
		/// </summary>
		public void ReqPsychicReturn(ulong equipUid)
		{
			RpcC2G_ReturnPsychicStone rpcC2G_ReturnPsychicStone = new RpcC2G_ReturnPsychicStone();
			rpcC2G_ReturnPsychicStone.oArg.uid = equipUid;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_ReturnPsychicStone);
		}

		/// <summary>
		/// A null reply and ERR_INVALID_REQUEST are reported and stop here, and any code other than
		/// success or the two psychic-fail codes is shown as a tip. The two fail codes count as
		/// results, not errors: they still redraw the handler, with the second flag false, while
		/// success passes true. The level change is the selected item's current level minus the
		/// level saved by ReqInjectPsychic, for example 4 - 3 = 1.
		/// </summary>
		public void OnInjectPsychicBack(EquipInjectPsychicRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorCode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS && oRes.errorCode != ErrorCode.ERR_PYSCHICFAIL && oRes.errorCode != ErrorCode.ERR_TICKETPYSCHICFAIL)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}
			int num = 0;
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(this.SelectUid);
			if (itemByUID != null)
			{
				num = (itemByUID as XEquipItem).injuectPsychic.CurLevel;
			}
			if (oRes.errorCode == ErrorCode.ERR_PYSCHICFAIL || oRes.errorCode == ErrorCode.ERR_TICKETPYSCHICFAIL)
			{
                if (this.m_handler != null && this.m_handler.IsVisible())
				{
					this.m_handler.RefreshUI(true, false, num - this.m_lastlevel);
					return;
				}
			}
            else if (this.m_handler != null && this.m_handler.IsVisible())
			{
				this.m_handler.RefreshUI(true, true, num - this.m_lastlevel);
			}
		}

		/// <summary>
		/// Handles errors the same way as the inject reply. On success it only redraws the visible
		/// handler, with no result flags.
		/// </summary>
		public void OnPsychicReturn(ReturnPsychicStoneRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorCode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}
			if (this.m_handler != null && this.m_handler.IsVisible())
			{
				this.m_handler.RefreshUI(false, false, 0);
			}
		}

		/// <summary>
		/// On first use, builds level-to-path pairs from the global config value, read as
		/// alternating key and path entries. A trailing key with no path is dropped, and keys that
		/// do not parse or repeat are skipped. The search walks the dictionary in enumeration
		/// order: if the first key is above psychicLevel it stops with nothing chosen, otherwise it
		/// keeps the last key that is not above the level. Example: keys 3, 6, 9 and level 7 choose
		/// 6. When nothing is chosen, num2 stays 0 and the result depends on whether key 0 exists.
		/// </summary>
		public bool GetEffectPath(uint psychicLevel, out string path)
		{
			if (this.m_effectPathDic == null)
			{
				this.m_effectPathDic = new Dictionary<uint, string>();
				string[] andSeparateValue = XSingleton<XGlobalConfig>.singleton.GetAndSeparateValue("EquipPsychicLevelEffectPath", XGlobalConfig.AllSeparators);
				for (int i = 0; i < andSeparateValue.Length; i += 2)
				{
					if (i + 1 == andSeparateValue.Length)
					{
						break;
					}
					uint key;
					if (uint.TryParse(andSeparateValue[i], out key) && !this.m_effectPathDic.ContainsKey(key))
					{
						this.m_effectPathDic.Add(key, andSeparateValue[i + 1]);
					}
				}
			}
			int num = 0;
			uint num2 = 0u;
			using (Dictionary<uint, string>.Enumerator enumerator = this.m_effectPathDic.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<uint, string> keyValuePair = enumerator.Current;
					if (num == 0)
					{
						if (psychicLevel < keyValuePair.Key)
						{
							break;
						}
						num2 = keyValuePair.Key;
					}
					else if (psychicLevel >= keyValuePair.Key)
					{
						num2 = keyValuePair.Key;
					}
					num++;
				}
			}
			path = string.Empty;
			if (this.m_effectPathDic.ContainsKey(num2))
			{
				path = this.m_effectPathDic[num2];
				return true;
			}
			return false;
		}

		/// <summary>
		/// A row matches when its Quality and Level equal the arguments and its EquipPos list
		/// contains pos. The first match in table order is returned.
		/// </summary>
		private EquipPsychicTable.RowData GetEquipPsyRow(int quality, int psyLevel, int pos)
		{
			if (EquipInjectPsychicDocument.m_equipPsyTab == null)
			{
				return null;
			}
			for (int i = 0; i < EquipInjectPsychicDocument.m_equipPsyTab.Table.Length; i++)
			{
				EquipPsychicTable.RowData rowData = EquipInjectPsychicDocument.m_equipPsyTab.Table[i];
				if ((ulong)rowData.Quality == (ulong)((long)quality) && (ulong)rowData.Level == (ulong)((long)psyLevel))
				{
					for (int j = 0; j < rowData.EquipPos.Length; j++)
					{
						if (pos == (int)rowData.EquipPos[j])
						{
							return rowData;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Only rows with at least one nonzero Protect entry count. For each quality and slot key,
		/// the first such row decides the form: both entries nonzero stores (Level + 1) * 1000,
		/// otherwise the plain Level is stored. A plain value is later raised to the highest Level
		/// among such rows, while an encoded value never changes. If the table object is null the
		/// dictionary stays empty, so GetLoopMaxLevel returns -1.
		/// </summary>
		private void InitDic()
		{
			this.m_hadLoopNumLevelDic = new Dictionary<uint, uint>();
			if (EquipInjectPsychicDocument.m_equipPsyTab == null)
			{
				return;
			}
			for (int i = 0; i < EquipInjectPsychicDocument.m_equipPsyTab.Table.Length; i++)
			{
				EquipPsychicTable.RowData rowData = EquipInjectPsychicDocument.m_equipPsyTab.Table[i];
				if (rowData.Protect[0] != 0u || rowData.Protect[1] != 0u)
				{
					for (int j = 0; j < rowData.EquipPos.Length; j++)
					{
						uint key = this.MakeKey(rowData.Quality, rowData.EquipPos[j]);
						uint num = 0u;
						if (!this.m_hadLoopNumLevelDic.TryGetValue(key, out num))
						{
							if (rowData.Protect[0] != 0u && rowData.Protect[1] != 0u)
							{
								this.m_hadLoopNumLevelDic.Add(key, (rowData.Level + 1u) * 1000u);
							}
							else
							{
								this.m_hadLoopNumLevelDic.Add(key, rowData.Level);
							}
						}
						else if (num < 1000u)
						{
							if (num < (uint)rowData.Level)
							{
								this.m_hadLoopNumLevelDic[key] = rowData.Level;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Quality occupies bit 20 and above, and only the low byte of pos is kept. Example:
		/// quality 3 and pos 2 give 3 &lt;&lt; 20 | 2 = 3145730.
		/// </summary>
		private uint MakeKey(uint quality, uint pos)
		{
			return quality << 20 | (uint)((byte)pos);
		}

		/// <summary>
		/// SelectEquip sets this and the next two fields together, and only for an injectable item.
		/// </summary>
		private ulong m_selectUid;

		private ulong m_ticketUid;

		private bool m_useTicket;

		/// <summary>
		/// Set by SetHandler. Replies redraw it only while it is visible.
		/// </summary>
		private EquipInjectPsychicHandler m_handler;

		private Dictionary<uint, string> m_effectPathDic;

		private Dictionary<uint, uint> m_hadLoopNumLevelDic;

		/// <summary>
		/// Level saved by ReqInjectPsychic and subtracted in OnInjectPsychicBack.
		/// </summary>
		private int m_lastlevel;

		/// <summary>
		/// Static, so shared by every instance and filled by Execute.
		/// </summary>
		private static EquipPsychicTable m_equipPsyTab = new EquipPsychicTable();

		private static ItemPsychicTable m_itemPsyTab = new ItemPsychicTable();
	}
}
