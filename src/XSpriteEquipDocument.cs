using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The sprites' equipment: its table, by item id.
	/// </summary>
	internal class XSpriteEquipDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSpriteEquipDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static SpriteEquipList m_SpriteEquipTable = new SpriteEquipList();

		public override uint ID
		{
			get
			{
				return XSpriteEquipDocument.uuID;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XSpriteEquipDocument.AsyncLoader.AddTask("Table/SpriteEquipList", XSpriteEquipDocument.m_SpriteEquipTable, false);
			XSpriteEquipDocument.AsyncLoader.AddTask("Table/SpriteEquipSuit", XSpriteEquipDocument.m_SpriteEquipSuitTable, false);
			XSpriteEquipDocument.AsyncLoader.Execute(callback);
		}

		public static SpriteEquipList.RowData GetSpriteEquipRow(uint itemId)
		{
			return XSpriteEquipDocument.m_SpriteEquipTable.GetByItemID(itemId);
		}

		public static XSpriteEquipDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XSpriteEquipDocument.uuID) as XSpriteEquipDocument;
			}
		}

		public delegate void SpriteEquipOnOrOffCallback();

		// Called when the equipment of the sprites changes, while a view of it is shown.
		public XSpriteEquipDocument.SpriteEquipOnOrOffCallback m_SpriteOnOffCallBack;

		private static SpriteEquipSuit m_SpriteEquipSuitTable = new SpriteEquipSuit();

		public static SpriteEquipSuitMgr SuitMgr = new SpriteEquipSuitMgr(XSpriteEquipDocument.m_SpriteEquipSuitTable);

		private List<XItem> m_SpriteEquipItems = new List<XItem>();

		// The sprite equipment in the bag.
		public List<XItem> GetSpriteEquipItems()
		{
			XBagDocument.BagDoc.GetItemsByType(1UL << (int)ItemType.SPRITEEQUIP, ref this.m_SpriteEquipItems);
			return this.m_SpriteEquipItems;
		}

		// Compared with what each sprite (the selected one among them) wears in the item's slot, the
		// comparisons added up: more powerful for one whose slot is empty or holds a weaker piece.
		public EquipCompare IsSpriteEquipMorePowerfulForAllSprite(ulong uid, FightSpriteInfo selected)
		{
			XSpriteEquipItem item = XBagDocument.BagDoc.GetItemByUID(uid) as XSpriteEquipItem;
			SpriteEquipList.RowData row = item == null ? null : XSpriteEquipDocument.GetSpriteEquipRow((uint)item.itemID);
			if (row == null)
			{
				return EquipCompare.EC_NONE;
			}
			List<FightSpriteInfo> sprites = new List<FightSpriteInfo>(XSpriteSystemDocument.Doc.SpriteList);
			if (selected != null && !sprites.Contains(selected))
			{
				sprites.Add(selected);
			}
			XAttributes attributes = XSingleton<XAttributeMgr>.singleton.XPlayerData;
			double power = item.randomAttrInfo.GetPPt(attributes);
			EquipCompare mix = EquipCompare.EC_NONE;
			for (int i = 0; i < sprites.Count; i++)
			{
				XSpriteEquipItem worn = sprites[i].SpriteEquipBag[row.EquipPos] as XSpriteEquipItem;
				if (worn == null || worn.randomAttrInfo.GetPPt(attributes) < power)
				{
					mix |= EquipCompare.EC_MORE_POWERFUL;
				}
			}
			return mix;
		}

		public void ReqWearEquip(ulong equipUID)
		{
			this.SendEquipOperation(SpriteType.Sprite_WearEquip, equipUID);
		}

		public void ReqTakeOffEquip(ulong equipUID)
		{
			this.SendEquipOperation(SpriteType.Sprite_TakeOffEquip, equipUID);
		}

		// The operation on the selected sprite, with the equipment in its uids.
		private void SendEquipOperation(SpriteType type, ulong equipUID)
		{
			FightSpriteInfo sprite = XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite();
			if (sprite == null)
			{
				return;
			}
			RpcC2G_SpriteOperation rpc = new RpcC2G_SpriteOperation();
			rpc.oArg.Type = type;
			rpc.oArg.uid = sprite.Uid;
			rpc.oArg.uids.Add(equipUID);
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}
	}
}
