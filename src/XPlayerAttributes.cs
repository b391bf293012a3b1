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
	}
}
