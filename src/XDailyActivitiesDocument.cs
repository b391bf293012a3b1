using XUtliPoolLib;

namespace XMainClient
{
	internal class XDailyActivitiesDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDailyActivitiesDocument");

		public override uint ID
		{
			get { return XDailyActivitiesDocument.uuID; }
		}

		// -1 for a removal notice, 1 for a set, 0 while the server sent none.
		public int SeverRedPointNotify { get; set; }
	}
}
