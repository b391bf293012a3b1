using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The daily recurring tasks of the special activities, read from the task table that the
	/// special activity info reply fills.
	/// </summary>
	internal class RecycleDailyCommonDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("RecycleDailyCommonDocument");

		public override uint ID
		{
			get { return RecycleDailyCommonDocument.uuID; }
		}

		public List<SuperNewActivityTask.RowData> TaskList = new List<SuperNewActivityTask.RowData>();

		public void ReadTableInfo()
		{
			this.TaskList = new List<SuperNewActivityTask.RowData>(XTempActivityDocument.Doc.TaskTable.Table);
		}
	}
}
