using TALNEVEX;

namespace XMainClient
{
	internal class XAttributes
	{
		public ulong RoleID;
		public string Name;
		public uint Level;
		public RoleType Profession;

		// A role's entity is known by its role id.
		public ulong EntityID
		{
			get
			{
				return this.RoleID;
			}
		}
	}
}
