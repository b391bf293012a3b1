namespace XMainClient
{
	/// <summary>
	/// A buff to add: its id and level and who casts it.
	/// </summary>
	internal struct BuffDesc
	{
		public int BuffID;
		public int BuffLevel;
		public ulong CasterID;


		public uint SkillID;

		public float EffectTime;
	}
}
