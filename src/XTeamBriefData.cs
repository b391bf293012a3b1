namespace XMainClient
{
	// What a team invite tells of the team: its dungeon, members and power limit.
	internal class XTeamBriefData
	{
		public uint dungeonID;

		public string dungeonName;

		public int totalMemberCount;

		public uint teamPPT;

		public int currentMemberCount;

		public XGoldGroupData goldGroup = new XGoldGroupData();
	}
}
