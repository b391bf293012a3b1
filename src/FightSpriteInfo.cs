using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// One sprite the player owns, as the server last sent it: its kind, stars, advance tier, power,
	/// aptitudes (attribute id with the value it adds) and the equipment it wears, by slot.
	/// </summary>
	internal class FightSpriteInfo
	{
		public ulong Uid;

		public uint SpriteID;

		public uint EvolutionLevel;

		public uint BreakNum;

		public uint PowerPoint;

		public List<uint> AttrID = new List<uint>();

		public List<double> AddValue = new List<double>();

		public XBodyBag SpriteEquipBag = new XBodyBag();

		public void SetData(SpriteInfo info)
		{
			this.Uid = info.uid;
			this.SpriteID = info.SpriteID;
			this.EvolutionLevel = info.EvolutionLevel;
			this.BreakNum = info.BreakNum;
			this.PowerPoint = info.PowerPoint;
			this.AttrID = new List<uint>(info.AttrID);
			this.AddValue = new List<double>(info.AddValue);
			this.SpriteEquipBag = new XBodyBag();
			for (int i = 0; i < info.Equips.Count; i++)
			{
				SpriteEquipBrief brief = info.Equips[i];
				if (brief.itemID == 0u)
				{
					continue;
				}
				XSpriteEquipItem item = XDataPool<XSpriteEquipItem>.GetData();
				item.Init();
				item.uid = brief.uid;
				item.itemID = (int)brief.itemID;
				item.itemCount = 1;
				this.SpriteEquipBag[(int)brief.pos] = item;
			}
		}
	}
}
