using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// One side of the weekly fashion show's pair.
	/// </summary>
	internal class WeekFashionRoleData
	{
		public ulong roleid;

		public string rolename;

		// The profession, whose last digit names the head sprite.
		public int pro;

		public bool isfriend;

		public UnitAppearance unit;
	}
}
