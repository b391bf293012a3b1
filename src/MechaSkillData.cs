namespace XMainClient
{
	/// <summary>
	/// A skill of a machine armor as its screens list it.
	/// </summary>
	internal class MechaSkillData
	{
		public uint skillid;
		public uint skillLevel;
		public bool isLocked;
		public bool canLearn;
		public bool isNew;
		public bool change;
	}
}
