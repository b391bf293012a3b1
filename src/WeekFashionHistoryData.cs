namespace XMainClient
{
	/// <summary>
	/// A past winner of the weekly fashion show.
	/// </summary>
	internal class WeekFashionHistoryData
	{
		public ulong roleid;

		public string rolename;

		// Seconds since 1970.
		public int time;
	}
}
