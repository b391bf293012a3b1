using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's home: its red dot, as the server's hint notices set it.
	/// </summary>
	internal class HomeMainDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("HomeMainDocument");

		public override uint ID
		{
			get
			{
				return HomeMainDocument.uuID;
			}
		}

		public static HomeMainDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<HomeMainDocument>(HomeMainDocument.uuID);
			}
		}

		public bool HomeMainRedDot { get; set; }
	}
}
