namespace XMainClient
{
	/// <summary>
	/// What a buff's effects are given when the buff is added to an entity.
	/// </summary>
	internal class CombatEffectHelper
	{
	}
}
