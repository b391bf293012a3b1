namespace XMainClient
{
	/// <summary>
	/// A player's character in the scene, the local player's or another's; its carried pet follows it.
	/// </summary>
	internal class XRole : XEntity
	{
		public XMonsterPet MonsterPet;
	}
}
