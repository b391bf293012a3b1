using TALNEVEX;

namespace XMainClient
{
	internal class XAttributes
	{
		public ulong RoleID;
		public string Name;
		public uint Level;
		public RoleType Profession;
	}
}
