/*
 * Holds the sort data for the artifact list at three levels: element groups contain suits, and
 * suits contain single items. Groups are ordered by a fixed color ranking and suits by descending
 * level. Single items are ordered by compose level, then by how far the bag's current contents
 * cover the compose cost. That cost check reads the live bag counts on each access.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	internal class ArtifactSuitData : IComparable<ArtifactSuitData>
	{
		public bool Show;
		public bool Redpoint;
		public uint Level;
		public ArtifactSuit SuitData;
		public List<ArtifactSingleData> SuitItemList;

		public int CompareTo(ArtifactSuitData other)
		{
			// Higher levels sort first; e.g. this Level 3 against other Level 5 gives 2, placing
			// this after other.
			return (int)other.Level - (int)Level;
		}
	}

	internal class ArtifactElementData : IComparable<ArtifactElementData>
	{
		public bool Show;
		public bool Redpoint;
		public uint ElementType;
		public List<ArtifactSuitData> List;	
		public int CompareTo(ArtifactElementData other)
		{
			var thisSortId = GetSortId(this.ElementType);
			var otherSortId = GetSortId(other.ElementType);
			return thisSortId - otherSortId;
		}

		private int GetSortId(uint elementType)
		{
			// Maps each known color to a fixed position from 1 to 8; any unlisted color gets 0 and
			// sorts before all of them.
			switch (elementType)
			{
				case (uint)InventoryItem_Equip.EquipmentColor.Green: return 1;
				case (uint)InventoryItem_Equip.EquipmentColor.Yellow: return 2;
				case (uint)InventoryItem_Equip.EquipmentColor.Purple: return 3;
				case (uint)InventoryItem_Equip.EquipmentColor.Blue: return 4;
				case (uint)InventoryItem_Equip.EquipmentColor.Orange: return 5;
				case (uint)InventoryItem_Equip.EquipmentColor.Red: return 6;
				case (uint)InventoryItem_Equip.EquipmentColor.Pink: return 7;
				case (uint)InventoryItem_Equip.EquipmentColor.White: return 8;
			}
			return 0;
		}
	}

	internal class ArtifactSingleData : IComparable
	{
		public bool Redpoint;

		public ArtifactListTable.RowData ItemData;
		public ItemComposeTable.RowData ItemComposeData;

		/// <summary>
		/// Items without compose data get int.MinValue and sort lowest. Otherwise this returns the
		/// first negative shortfall among the three source items and the coin. When all are covered
		/// it returns the summed surplus; e.g. 5 owned against 2 needed adds 3.
		/// </summary>
		public int CompareValue
		{
			get 
			{
				if (ItemComposeData == null)
				{
					return int.MinValue;
				}
				// Each SrcItem array is read as [item id, required count].
				var src1Left = (int)XBagDocument.BagDoc.GetItemCount(ItemComposeData.SrcItem1[0]) - ItemComposeData.SrcItem1[1];
				if (src1Left < 0)
				{
					return src1Left;
				}
				var src2Left = (int)XBagDocument.BagDoc.GetItemCount(ItemComposeData.SrcItem2[0]) - ItemComposeData.SrcItem2[1];
				if (src2Left < 0)
				{
					return src2Left;
				}
				var src3Left = (int)XBagDocument.BagDoc.GetItemCount(ItemComposeData.SrcItem3[0]) - ItemComposeData.SrcItem3[1];
				if (src3Left < 0)
				{
					return src3Left;
				}
				var coinLeft = (int)XBagDocument.BagDoc.GetItemCount(XEquipCreateDocument.CoinId) - ItemComposeData.Coin;
				if (coinLeft < 0)
				{
					return coinLeft;
				}
				return src1Left + src2Left + src3Left + coinLeft;
			}
		}
		/// <summary>
		/// Sorts ascending by compose Level when both have compose data, otherwise by CompareValue.
		/// Equal values give 0.
		/// </summary>
		public int CompareTo(object _other)		
		{
			ArtifactSingleData other = _other as ArtifactSingleData;

			if (ItemComposeData != null && other.ItemComposeData != null && ItemComposeData.Level != other.ItemComposeData.Level)
			{
				return ItemComposeData.Level - other.ItemComposeData.Level;
			}
			// CompareValue is recomputed on each access, so one comparison queries bag counts up
			// to four times.
			if (CompareValue == other.CompareValue)
				return 0;
			if (CompareValue > other.CompareValue)
				return 1;
			else
				return -1;
		}
	}
}
