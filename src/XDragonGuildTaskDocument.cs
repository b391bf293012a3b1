/*
 * Keeps the dragon guild task info reply and the ids of achievements and tasks whose rewards were
 * fetched.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonGuildTaskDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonGuildTaskDocument");

		public override uint ID
		{
			get
			{
				return XDragonGuildTaskDocument.uuID;
			}
		}

		public GetDragonGuildTaskInfoRes TaskInfo { get; private set; }

		/// <summary>
		/// These sets only grow here: an id fetched twice is kept once, and nothing clears them.
		/// </summary>
		public HashSet<uint> FetchedAchieves { get; } = new HashSet<uint>();

		public HashSet<uint> FetchedTasks { get; } = new HashSet<uint>();

		// Reached only with successful replies: the handler shows failures itself.
		public void OnGetInfo(GetDragonGuildTaskInfoRes oRes)
		{
			this.TaskInfo = oRes;
		}

		public void OnFetchAchieve(uint taskid)
		{
			this.FetchedAchieves.Add(taskid);
		}

		public void OnFetchTask(uint taskid)
		{
			this.FetchedTasks.Add(taskid);
		}
	}
}
