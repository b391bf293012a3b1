namespace XMainClient
{
	/// <summary>
	/// The attributes of the player's own role.
	/// </summary>
	internal class XPlayerAttributes : XAttributes
	{
		// The systems the server opened for the player at once, whatever their open level.
		public System.Collections.Generic.HashSet<uint> ReallyOpenedSystems = new System.Collections.Generic.HashSet<uint>();

		public void ReallyOpenSystem(uint sysID)
		{
			this.ReallyOpenedSystems.Add(sysID);
		}

		// The role the player logs in with.
		public void Init(TALNEVEX.RoleBrief brief)
		{
			this.RoleID = brief.roleid;
			this.Name = brief.name;
			this.Profession = (TALNEVEX.RoleType)brief.profession;
			this.Level = brief.level;
		}
	}
}
