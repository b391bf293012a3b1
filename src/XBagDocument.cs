using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's bag: the items the server sent, counted by item id.
	/// </summary>
	internal class XBagDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBagDocument");

		public override uint ID
		{
			get
			{
				return XBagDocument.uuID;
			}
		}

		public static XBagDocument BagDoc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.XBagDoc;
			}
		}

		public List<XItem> ItemBag = new List<XItem>();

		public void AddItem(XItem item)
		{
			this.ItemBag.Add(item);
		}

		public ulong GetItemCount(int itemID)
		{
			ulong count = 0UL;
			foreach (XItem item in this.ItemBag)
			{
				if (item.itemID == itemID)
				{
					count += (ulong)item.itemCount;
				}
			}
			return count;
		}

		// Carried or worn.
		public XItem GetItemByUID(ulong uid)
		{
			return this.ItemBag.Find(item => item.uid == uid) ?? this.EquipBag.GetItemByUID(uid) ?? this.EmblemBag.GetItemByUID(uid) ?? this.ArtifactBag.GetItemByUID(uid);
		}

		public XBodyBag EquipBag = new XBodyBag();

		public XBodyBag EmblemBag = new XBodyBag();

		public XBodyBag ArtifactBag = new XBodyBag();

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static ItemList m_ItemTable = new ItemList();

		private static EquipList m_EquipTable = new EquipList();

		private static DropList m_DropListTable = new DropList();

		public static void Execute(OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/ItemList", m_ItemTable, false);
			AsyncLoader.AddTask("Table/EquipList", m_EquipTable, false);
			AsyncLoader.AddTask("Table/DropList", m_DropListTable, false);
			AsyncLoader.Execute(callback);
		}

		public static ItemList.RowData GetItemConf(int itemID)
		{
			return m_ItemTable.GetByItemID(itemID);
		}

		public static EquipList.RowData GetEquipConf(int itemID)
		{
			return m_EquipTable.GetByItemID(itemID);
		}

		// Names and icons are listed by profession; a profession past the list takes the first.
		private static string ByProfession(string[] values, uint profession)
		{
			if (values == null || values.Length == 0)
			{
				return string.Empty;
			}
			return values[profession < values.Length ? (int)profession : 0];
		}

		public static string GetItemName(int itemID, uint profession = 0u)
		{
			ItemList.RowData conf = XBagDocument.GetItemConf(itemID);
			return conf == null ? string.Empty : XBagDocument.ByProfession(conf.ItemName, profession);
		}

		public static void GetItemSmallIconAndAtlas(int itemID, out string icon, out string atlas, uint profession = 0u)
		{
			ItemList.RowData conf = XBagDocument.GetItemConf(itemID);
			icon = conf == null ? string.Empty : XBagDocument.ByProfession(conf.ItemIcon, profession);
			atlas = conf == null ? string.Empty : XBagDocument.ByProfession(conf.ItemAtlas, profession);
		}

		// An item of the table made for showing, of the class of its kind.
		public static XItem MakeXItem(int itemID, bool bBinding = false)
		{
			ItemList.RowData conf = XBagDocument.GetItemConf(itemID);
			XItem item;
			switch (conf == null ? (ItemType)0 : (ItemType)conf.ItemType)
			{
				case ItemType.LOTTERY_BOX:
					item = XDataPool<XLotteryBoxItem>.GetData();
					break;
				case ItemType.ANCIENT:
					item = XDataPool<XAncientItem>.GetData();
					break;
				case ItemType.EQUIP:
					item = XDataPool<XEquipItem>.GetData();
					break;
				case ItemType.SPRITEEQUIP:
					item = XDataPool<XSpriteEquipItem>.GetData();
					break;
				default:
					item = XDataPool<XNormalItem>.GetData();
					break;
			}
			item.Init();
			item.itemID = itemID;
			item.bBinding = bBinding;
			return item;
		}

		// An item as the server sends it, of the class of its kind.
		public static XItem MakeXItem(Item data)
		{
			XItem item = XBagDocument.MakeXItem((int)data.itemID, data.isbind);
			XBagDocument.SetItem(item, data);
			return item;
		}

		// The item takes what the server sent of it, each kind what its class holds.
		private static void SetItem(XItem item, Item data)
		{
			item.Init();
			item.uid = data.uid;
			item.itemID = (int)data.itemID;
			item.itemCount = (int)data.itemCount;
			item.bBinding = data.isbind;
			XAttrItem attrItem = item as XAttrItem;
			if (attrItem != null)
			{
				foreach (TALNEVEX.ItemChangeAttr attr in data.changeAttr)
				{
					attrItem.changeAttr.Add(new XItemChangeAttr { AttrID = attr.AttrID, AttrValue = attr.AttrValue });
				}
			}
			XEquipItem equip = item as XEquipItem;
			if (equip != null)
			{
				if (data.authentic != null)
				{
					foreach (AuthenticAttr attr in data.authentic.attrs)
					{
						equip.authenticInfo.RandAttr.Add(new XAuthenticTuple { Type = attr.type, AttrId = attr.num1, AttrValue = attr.num2, Quality = attr.quality, Color = XEquipReforgeDoc.Doc.GetAttrColor(attr.quality), AddPercent = attr.addPercent, AddQuality = attr.addQuality });
					}
					equip.authenticInfo.PPT = data.authentic.ppt;
				}
				foreach (ItemStunt stunt in data.stunts)
				{
					if (stunt.active)
					{
						equip.stuntInfo.ActiveIndex = equip.stuntInfo.Tuples.Count;
					}
					equip.stuntInfo.Tuples.Add(new XEquipStuntTuple { BuffId = stunt.buffID, BuffLevel = stunt.buffLevel, Type = stunt.type });
				}
				equip.injuectPsychic.CurLevel = (int)data.psychicLevel;
			}
			XSpriteEquipItem spriteEquip = item as XSpriteEquipItem;
			if (spriteEquip != null && data.authentic != null)
			{
				foreach (AuthenticAttr attr in data.authentic.attrs)
				{
					SpriteEquipSingleRanAttr randAttr = new SpriteEquipSingleRanAttr(attr.type, attr.num1, attr.num2);
					randAttr.SetRange(data.itemID);
					spriteEquip.randomAttrInfo.RandAttr.Add(randAttr);
				}
			}
		}

		// The role's bag at login: what it carries, and what it wears in the slot of its kind's table
		// (equipment its EquipList position, an artifact its ArtifactList one).
		public void Init(BagContent bag)
		{
			this.ItemBag.Clear();
			this.EquipBag = new XBodyBag();
			this.ArtifactBag = new XBodyBag();
			foreach (Item data in bag.Items)
			{
				this.AddItem(XBagDocument.MakeXItem(data));
			}
			foreach (Item data in bag.Equips)
			{
				XItem item = XBagDocument.MakeXItem(data);
				int slot = item.Type == ItemType.ARTIFACT ? (int)ArtifactDocument.GetArtifactListRowData(data.itemID).ArtifactPos : XBagDocument.GetEquipConf(item.itemID).EquipPos;
				item.Description.BodyBag[slot] = item;
			}
		}

		// The server's change of the bag: items come, change or go; then the documents get the item
		// events of what changed.
		public void ChangeItems(ItemChangedNtf change)
		{
			XAddItemEventArgs added = XEventPool<XAddItemEventArgs>.GetEvent();
			foreach (Item data in change.AddItems)
			{
				this.AddItem(XBagDocument.MakeXItem(data));
				added.items.Add(new ItemBrief { itemID = data.itemID, itemCount = data.itemCount, isbind = data.isbind });
			}
			bool numChanged = false;
			foreach (Item data in change.ChangeItems)
			{
				XItem item = this.GetItemByUID(data.uid);
				if (item != null)
				{
					numChanged |= item.itemCount != (int)data.itemCount;
					XBagDocument.SetItem(item, data);
				}
			}
			int removed = this.ItemBag.RemoveAll(item => change.RemoveItems.Contains(item.uid));
			if (added.items.Count > 0)
			{
				this.FireItemEvent(added);
			}
			if (numChanged)
			{
				this.FireItemEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_ItemNumChanged });
			}
			if (removed > 0)
			{
				this.FireItemEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_RemoveItem });
			}
			this.FireItemEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_ItemChangeFinished });
		}

		private void FireItemEvent(XEventArgs args)
		{
			args.Firer = base.Host;
			XSingleton<XEventMgr>.singleton.FireEvent(args);
		}

		// True when the bag holds the item; items gets every stack of it.
		public bool GetItemByItemId(int itemID, out List<XItem> items)
		{
			items = this.ItemBag.FindAll(item => item.itemID == itemID);
			return items.Count > 0;
		}

		// The items whose kind has its bit (1 << kind) set in the mask.
		public void GetItemsByType(ulong typeMask, ref List<XItem> items)
		{
			if (items == null)
			{
				items = new List<XItem>();
			}
			items.Clear();
			foreach (XItem item in this.ItemBag)
			{
				if ((typeMask & (1UL << (int)item.Type)) != 0UL)
				{
					items.Add(item);
				}
			}
		}

		// The items that the drops give at the player's level (the Level range of a DropList row
		// holds it); false when they give none.
		public static bool TryGetDropConfLimitByLevel(uint[] dropIDs, ref List<DropList.RowData> list)
		{
			return XBagDocument.FindDrops(dropIDs, true, ref list);
		}

		// The items of the drop for the player's level; false when it gives none at that level.
		public static bool TryGetDropConfLimitByLevel(uint dropID, ref List<DropList.RowData> list)
		{
			return XBagDocument.TryGetDropConfLimitByLevel(new uint[] { dropID }, ref list);
		}

		// The items that the drops give, whatever the player's level; false when they give none.
		public static bool TryGetDropConf(uint[] dropIDs, ref List<DropList.RowData> list)
		{
			return XBagDocument.FindDrops(dropIDs, false, ref list);
		}

		private static bool FindDrops(uint[] dropIDs, bool atPlayerLevel, ref List<DropList.RowData> list)
		{
			if (list == null)
			{
				list = new List<DropList.RowData>();
			}
			list.Clear();
			uint level = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level;
			for (int i = 0; i < dropIDs.Length; i++)
			{
				foreach (DropList.RowData row in m_DropListTable.Table)
				{
					if (row.DropID == dropIDs[i] && (!atPlayerLevel || (level >= row.Level[0] && level <= row.Level[1])))
					{
						list.Add(row);
					}
				}
			}
			return list.Count > 0;
		}

		// How far each bag has been expanded, as the server gave it.
		public List<TALNEVEX.BagExpandData> BagExpand = new List<TALNEVEX.BagExpandData>();

		public TALNEVEX.BagExpandData GetBagExpandData(TALNEVEX.BagType type)
		{
			return this.BagExpand.Find(data => data.Type == type);
		}
	}
}
