namespace XMainClient
{
	/// <summary>
	/// The pair of entries the player votes between.
	/// </summary>
	internal class WeekFashionVsData
	{
		public WeekFashionRoleData left;

		public WeekFashionRoleData right;

		// The votes the player has given.
		public int ticketnum;
	}
}
