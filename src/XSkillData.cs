namespace XMainClient
{
	/// <summary>
	/// A skill's script data, from its file in the skill package of the entity that casts it.
	/// </summary>
	internal class XSkillData
	{
		public float CoolDown;
	}
}
