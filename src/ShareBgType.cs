namespace XMainClient
{
	// The background of the share screen.
	internal enum ShareBgType
	{
		None,
		LuckyGacha,
		BG_PANDORA,
		BG_SPRITE
	}
}
