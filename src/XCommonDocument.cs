using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// What the server tells every feature alike, such as its clock.
	/// </summary>
	internal class XCommonDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCommonDocument");

		public override uint ID
		{
			get
			{
				return XCommonDocument.uuID;
			}
		}

		public static XCommonDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XCommonDocument>(XCommonDocument.uuID);
			}
		}

		// The server's time in seconds since 1970, as its last notice gave it.
		public uint ServerTimeSince1970 { get; set; }

		public uint ServerOpenDay { get; set; }

		public int ServerOpenWeek { get; set; }

		// Seconds between the start of the server's day and its opening, as the notice gives them.
		public uint SeverOpenSecond { get; set; }
	}
}
