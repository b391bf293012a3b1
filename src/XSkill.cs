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
	}
}
