/*
 * Plain holder for one random attribute row on an equipment piece, filled and read by the reforge
 * document.
 */
using System;

namespace XMainClient
{
	internal class EquipReforgeData
	{
		public uint Type;

		public uint Slot;

		public uint Quality;

		public uint AttrId;

		public uint AttrValue;

		public uint MaxValue;

		public float AddPercent;

		public bool IsLock;

		public bool LockIsEffected;

		public uint AddQuality;

		public string Color = string.Empty;
	}
}
