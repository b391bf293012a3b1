/*
 * Keeps the last successful back-user request and its reply. On a failure it shows the code, and
 * the earlier pair stays unchanged.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	internal class BackFrameDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("BackFrameDocument");

		public override uint ID
		{
			get { return uuID; }
		}

		public BackUserC2MArg LastRequest { get; private set; }

		public BackUserC2MRes LastResponse { get; private set; }

		// The handler passes every reply on, so the error code is read here.
		public void Rpcresponse(BackUserC2MArg oArg, BackUserC2MRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// Both fields are set after the check, so the stored request and reply always come
			// from the same call.
			this.LastRequest = oArg;
			this.LastResponse = oRes;
		}
	}
}
