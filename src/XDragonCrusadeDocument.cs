/*
 * Keeps the crusade rank change from the server's last result notice; each notice replaces it, and
 * it is null before the first.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonCrusadeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonCrusadeDocument");

		public override uint ID
		{
			get
			{
				return XDragonCrusadeDocument.uuID;
			}
		}

		// The crusade rank change the server last sent.
		public DERankChangePara RankChange { get; private set; }

		public void OnNotifyResult(DERankChangePara data)
		{
			this.RankChange = data;
		}
	}
}
