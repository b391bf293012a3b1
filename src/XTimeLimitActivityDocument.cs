/*
 * Records which activity ids changed state, as last reported.
 */
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTimeLimitActivityDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTimeLimitActivityDocument");

		public override uint ID
		{
			get
			{
				return XTimeLimitActivityDocument.uuID;
			}
		}

		public static XTimeLimitActivityDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XTimeLimitActivityDocument.uuID) as XTimeLimitActivityDocument;
			}
		}

		public List<uint> ChangedActivities = new List<uint>();

		public void ChangeActivityState(List<uint> changeInfo)
		{
			// Copies the list so the caller's later edits don't reach ChangedActivities; each call
			// replaces the whole set rather than adding to it.
			this.ChangedActivities = new List<uint>(changeInfo);
		}
	}
}
