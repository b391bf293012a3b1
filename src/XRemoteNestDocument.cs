using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The remote nest: its base information as the server last sent it.
	/// </summary>
	internal class XRemoteNestDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRemoteNestDocument");

		public override uint ID
		{
			get
			{
				return XRemoteNestDocument.uuID;
			}
		}

		public static XRemoteNestDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XRemoteNestDocument.uuID) as XRemoteNestDocument;
			}
		}

		public RemoteNestClentData BaseInfo { get; private set; }

		public void OnGetBaseInfo(PtcG2C_RemoteNestClientNotify roPtc)
		{
			this.BaseInfo = roPtc.Data;
		}
	}
}
