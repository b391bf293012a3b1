namespace XMainClient
{
	/// <summary>
	/// Whether a profession attacks with physical or magic attack; its profession row gives it by value.
	/// </summary>
	internal enum AttackType
	{
		PhysicalAttack,
		MagicAttack
	}
}
