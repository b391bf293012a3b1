/*
 * Holds the last auction request and its reply as a pair. ReceiveAuctionResponse stores both
 * together and does not look at any error code.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	internal class AuctionDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("AuctionDocument");

		public override uint ID
		{
			get { return uuID; }
		}

		public AuctionAllReqArg LastRequest { get; private set; }

		public AuctionAllReqRes LastResponse { get; private set; }

		public void ReceiveAuctionResponse(AuctionAllReqArg oArg, AuctionAllReqRes oRes)
		{
			this.LastRequest = oArg;
			this.LastResponse = oRes;
		}
	}
}
