using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	internal class XFlowerSendDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFlowerSendDocument");

		public override uint ID
		{
			get { return uuID; }
		}

		public SendFlowerArg LastSendArg { get; private set; }

		public SendFlowerRes LastSendRes { get; private set; }

		// Any error code but ERR_INVALID_REQUEST reaches here; a failure is shown as its tip.
		public void OnSendFlower(SendFlowerArg oArg, SendFlowerRes oRes)
		{
			this.LastSendArg = oArg;
			this.LastSendRes = oRes;
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
			}
		}
	}
}
