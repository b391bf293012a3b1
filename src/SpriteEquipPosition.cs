namespace XMainClient
{
	// The slots a sprite wears its equipment in.
	internal enum SpriteEquipPosition
	{
		SPRITEEQUIP_0,
		SPRITEEQUIP_1,
		SPRITEEQUIP_2,
		SPRITEEQUIP_END
	}
}
