namespace XMainClient
{
	/// <summary>
	/// A skill being cast by its firer.
	/// </summary>
	internal class XSkill
	{
		public XEntity Firer;

		public bool Ceased { get; private set; }

		// No caller shows what the flag selects; nothing here depends on it.
		public void Cease(bool flag)
		{
			this.Ceased = true;
		}

		// Tells this cast apart from the firer's other casts.
		public long Token;

		// The skill being cast, whose results are fired.
		public XSkillCore MainCore;

		// Fires one hit result of the skill from the given place, facing the given way; the core keeps it.
		public static void SkillResult(long token, XEntity firer, XSkillCore core, int index, uint skillID, int resultToken, UnityEngine.Vector3 face, UnityEngine.Vector3 pos)
		{
			XFiredResult result = new XFiredResult();
			result.SkillToken = token;
			result.Firer = firer;
			result.Index = index;
			result.SkillID = skillID;
			result.ResultToken = resultToken;
			result.Face = face;
			result.Position = pos;
			core.FiredResults.Add(result);
		}
	}
}
