using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient.UI
{
	/// <summary>
	/// The team panel of a battle screen: the state of each role of the team, by role id, as the
	/// server last told it.
	/// </summary>
	internal class XTeamMonitorHandler : DlgHandlerBase
	{
		public Dictionary<ulong, uint> RoleStates = new Dictionary<ulong, uint>();

		public void OnQueryRoleStates(QueryRoleStateAck data)
		{
			for (int i = 0; i < data.roleids.Count && i < data.state.Count; i++)
			{
				this.RoleStates[data.roleids[i]] = data.state[i];
			}
		}
	}
}
