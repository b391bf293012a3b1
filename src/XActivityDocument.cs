/*
 * A document, reached through Doc, that keeps a copy of XExpeditionDocument's day counts and the
 * daily task info from XGuildDailyTaskDocument. Both are refreshed only when OnGetDayCount runs.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XActivityDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XActivityDocument");

		public override uint ID
		{
			get { return XActivityDocument.uuID; }
		}

		public static XActivityDocument Doc
		{
			// The as cast gives null if the component found is not this type.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XActivityDocument.uuID) as XActivityDocument; }
		}

		public Dictionary<TeamLevelType, int> DayCount { get; private set; } = new Dictionary<TeamLevelType, int>();

		public GetDailyTaskInfoRes DailyTaskInfo { get; private set; }

		/// <summary>
		/// Copies the dictionary, so later changes in the expedition document do not show up here
		/// until the next call.
		/// </summary>
		public void OnGetDayCount()
		{
			// The counts are read from the documents the replies filled; the activity view is not in the build.
			this.DayCount = new Dictionary<TeamLevelType, int>(XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).currentDayCount);
			this.DailyTaskInfo = XGuildDailyTaskDocument.Doc.DailyTaskInfo;
		}

		public XNewExpInfoData newExpInfoData = new XNewExpInfoData();
	}
}
