using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The special (time-limited) activities: their tasks and times, as the server sends them in
	/// the special activity info reply, and each task's progress and state.
	/// </summary>
	internal class XTempActivityDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTempActivityDocument");

		public override uint ID
		{
			get { return XTempActivityDocument.uuID; }
		}

		public static XTempActivityDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XTempActivityDocument.uuID) as XTempActivityDocument; }
		}

		public SuperNewActivityTask TaskTable = new SuperNewActivityTask();

		// The type of each activity, by activity id.
		public Dictionary<uint, uint> ActivityTypes = new Dictionary<uint, uint>();

		// Progress and state (0 to do, 1 to claim, 2 claimed) of each task, by activity and task id.
		public Dictionary<ulong, uint> TaskProgress = new Dictionary<ulong, uint>();

		public Dictionary<ulong, uint> TaskState = new Dictionary<ulong, uint>();

		public void AddTaskTable(SpactTaskInfo taskInfo)
		{
			SuperNewActivityTask.RowData row = new SuperNewActivityTask.RowData();
			row.taskid = taskInfo.taskid;
			row.actid = taskInfo.actid;
			row.type = taskInfo.type;
			row.belong = taskInfo.belong;
			row.title = taskInfo.title;
			row.cnt = taskInfo.cnt;
			SeqList<uint> items = new SeqList<uint>(2);
			foreach (ItemBrief item in taskInfo.items)
			{
				items.Append(item.itemID, item.itemCount);
			}
			row.items = new SeqListRef<uint>(items);
			List<SuperNewActivityTask.RowData> rows = new List<SuperNewActivityTask.RowData>(this.TaskTable.Table);
			rows.RemoveAll(r => r.actid == row.actid && r.taskid == row.taskid);
			rows.Add(row);
			this.TaskTable.Table = rows.ToArray();
		}

		public void AddTimeTable(SpactTimeInfo timeInfo)
		{
			this.ActivityTypes[timeInfo.actid] = timeInfo.type;
		}

		// The tasks of the activities of one type, in the order they came.
		public List<SuperNewActivityTask.RowData> GetDataByActivityType(uint type)
		{
			List<SuperNewActivityTask.RowData> list = new List<SuperNewActivityTask.RowData>();
			foreach (SuperNewActivityTask.RowData row in this.TaskTable.Table)
			{
				uint actType;
				if (this.ActivityTypes.TryGetValue(row.actid, out actType) && actType == type)
				{
					list.Add(row);
				}
			}
			return list;
		}

		private static ulong Key(uint actid, uint taskid)
		{
			return ((ulong)actid << 32) | taskid;
		}

		public uint GetActivityProgress(uint actid, uint taskid)
		{
			uint progress;
			this.TaskProgress.TryGetValue(XTempActivityDocument.Key(actid, taskid), out progress);
			return progress;
		}

		public uint GetActivityState(uint actid, uint taskid)
		{
			uint state;
			this.TaskState.TryGetValue(XTempActivityDocument.Key(actid, taskid), out state);
			return state;
		}

		// A task's progress and state, as the change notice carries them.
		public void OnTaskChange(SpActivityChangeNtf ntf)
		{
			this.TaskProgress[XTempActivityDocument.Key(ntf.actid, ntf.taskid)] = ntf.progress;
			this.TaskState[XTempActivityDocument.Key(ntf.actid, ntf.taskid)] = ntf.state;
			XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID).refreshTask();
		}

		public void GetActivityAwards(uint actid, uint taskid)
		{
			RpcC2G_GetSpActivityReward rpc = new RpcC2G_GetSpActivityReward();
			rpc.oArg.actid = actid;
			rpc.oArg.taskid = taskid;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnGetActivityAwards(GetSpActivityRewardArg oArg, GetSpActivityRewardRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.TaskState[XTempActivityDocument.Key(oArg.actid, oArg.taskid)] = 2u;
			XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID).refreshTask();
		}
	}
}
