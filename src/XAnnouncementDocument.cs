/*
 * Keeps the latest platform notice list and a red point flag.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XAnnouncementDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAnnouncementDocument");

		public override uint ID
		{
			get
			{
				return XAnnouncementDocument.uuID;
			}
		}

		// Whether the announcement system shows its red point.
		public bool RedPoint;

		public List<PlatNotice> NoticeList { get; private set; } = new List<PlatNotice>();

		public void GetNoticeData(List<PlatNotice> data)
		{
			// Stores the caller's list itself rather than a copy.
			this.NoticeList = data;
		}
	}
}
