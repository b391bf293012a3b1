using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// The player's own entry in the weekly fashion show.
	/// </summary>
	internal class WeekFashionServerData
	{
		public ulong roleid;

		public int myrank;

		// The votes the entry has.
		public int nowticket;

		// Whether the player has entered the show.
		public bool state;

		// The stars of recommendation.
		public int support;

		public UnitAppearance unit;

		// The past winners, the latest first.
		public List<WeekFashionHistoryData> list;
	}
}
