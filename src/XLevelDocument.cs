/*
 * Records level progress on the client: the stage groups whose counts were reset, the scene chests
 * already fetched, and the last random task id. Reset replies are checked here, and only a
 * successful one marks its group.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XLevelDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XLevelDocument");

		public override uint ID
		{
			get
			{
				return XLevelDocument.uuID;
			}
		}

		public HashSet<uint> ResetGroups = new HashSet<uint>();

		public HashSet<uint> FetchedSceneChests = new HashSet<uint>();

		public uint RandomTaskID;

		// The reset reply comes here unchecked, so a failure is shown here.
		public void OnResetSceneSucc(uint groupid, StageCountResetRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			// A set, so resetting the same group twice keeps a single entry.
			this.ResetGroups.Add(groupid);
		}

		public void OnFetchSceneChestSucc(uint sceneID)
		{
			this.FetchedSceneChests.Add(sceneID);
		}

		public void OnTaskRandomTask(uint taskid)
		{
			this.RandomTaskID = taskid;
		}
	}
}
