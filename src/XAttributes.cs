using TALNEVEX;

namespace XMainClient
{
	internal class XAttributes
	{
		public ulong RoleID;
		public string Name;
		public uint Level;
		public RoleType Profession;

		// Current HP over max HP, 1 at full health.
		public double HPPercent = 1.0;
	}
}
