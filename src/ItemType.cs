namespace XMainClient
{
	// The kind of an item, the ItemType column of the item table; a kind not named here is a plain item.
	internal enum ItemType
	{
		EQUIP = 1,
		EMBLEM = 2,
		JADE = 3,
		FASHION = 5,
		FASHION_HAIR = 6,
		ARTIFACT = 7,
		ANCIENT = 8,
		LOTTERY_BOX = 9,
		EquipStuntStone = 10,
		SPRITEEQUIP = 19
	}
}
