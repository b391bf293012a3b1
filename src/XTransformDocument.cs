/*
 * Keeps the argument and reply of the latest successful transform operation; a failed reply shows
 * its error code and leaves the earlier pair in place.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTransformDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTransformDocument");

		public override uint ID
		{
			get { return XTransformDocument.uuID; }
		}

		/// <summary>The last transform operation the server carried out, with its reply.</summary>
		public TransformOpArg TransformOp;

		public TransformOpRes TransformReply;

		public void OnGetTransformOp(TransformOpArg oArg, TransformOpRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// Set together after the check, so both fields always come from the same request.
			this.TransformOp = oArg;
			this.TransformReply = oRes;
		}
	}
}
