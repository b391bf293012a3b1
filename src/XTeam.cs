using TALNEVEX;

namespace XMainClient
{
	internal class XTeam
	{
		// The matching role ids of the allies, as the server last sent them.
		public AllyMatchRoleID MatchingInfo { get; private set; }

		public void OnEntityMatchingInfo(AllyMatchRoleID data)
		{
			this.MatchingInfo = data;
		}
	}
}
