using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The sprite equipment suits of the suit table: which suit an item is of, how many of its
	/// pieces a bag wears and what bonus each count gives.
	/// </summary>
	internal class SpriteEquipSuitMgr
	{
		private SpriteEquipSuit m_Table;

		public SpriteEquipSuitMgr(SpriteEquipSuit table)
		{
			this.m_Table = table;
		}

		public SpriteEquipSuit.RowData GetSuit(uint itemID)
		{
			foreach (SpriteEquipSuit.RowData row in this.m_Table.Table)
			{
				if (row.EquipID != null && System.Array.IndexOf(row.EquipID, itemID) >= 0)
				{
					return row;
				}
			}
			return null;
		}

		// The pieces of the suit the bag wears; their item ids are added to the list given.
		public static int GetEquipedSuits(SpriteEquipSuit.RowData suit, XBodyBag bag, List<uint> equipedIDs)
		{
			if (bag == null)
			{
				return 0;
			}
			int count = 0;
			for (int i = 0; i < bag.Length; i++)
			{
				if (bag[i] != null && System.Array.IndexOf(suit.EquipID, (uint)bag[i].itemID) >= 0)
				{
					count++;
					if (equipedIDs != null)
					{
						equipedIDs.Add((uint)bag[i].itemID);
					}
				}
			}
			return count;
		}

		// Wearing the item adds a piece when it is of the suit and its slot holds no piece of it.
		public static bool WillChangeEquipedCount(SpriteEquipSuit.RowData suit, uint itemID, XBodyBag bag)
		{
			if (System.Array.IndexOf(suit.EquipID, itemID) < 0)
			{
				return false;
			}
			SpriteEquipList.RowData row = XSpriteEquipDocument.GetSpriteEquipRow(itemID);
			if (row == null || bag == null)
			{
				return row != null;
			}
			XItem worn = row.EquipPos < bag.Length ? bag[row.EquipPos] : null;
			return worn == null || System.Array.IndexOf(suit.EquipID, (uint)worn.itemID) < 0;
		}

		// The bonus columns of the suit table.
		public static int GetEffectDataCount()
		{
			return 4;
		}

		public static uint GetEffectData(SpriteEquipSuit.RowData suit, int index, out uint attrValue)
		{
			uint[][] effects = new uint[][] { suit.Effect0, suit.Effect1, suit.Effect2, suit.Effect3 };
			uint[] effect = effects[index];
			if (effect == null || effect.Length < 2)
			{
				attrValue = 0u;
				return 0u;
			}
			attrValue = effect[1];
			return effect[0];
		}
	}
}
