namespace XMainClient
{
	/// <summary>
	/// A skill's script data, from its file in the skill package of the entity that casts it.
	/// </summary>
	internal class XSkillData
	{
		public float CoolDown;

		// The hit results the skill fires, in script order.
		public System.Collections.Generic.List<XResultData> Result = new System.Collections.Generic.List<XResultData>();
	}
}
