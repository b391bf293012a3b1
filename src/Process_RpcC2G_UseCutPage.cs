/*
 * Handles the reply to a page-use request. An error shows a tip; otherwise the request's op
 * chooses which document applies the result: 1 for artifact, 2 for emblem.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_UseCutPage
	{
		public static void OnReply(UseCutPageArg oArg, UseCutPageRes oRes)
		{
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
			}
			else
			{
				if (oArg.op == 1u)
				{
					// The document is fetched through XDocuments and skipped if absent. The
					// request and the reply are both passed on.
					ArtifactDocument specificDocument = XDocuments.GetSpecificDocument<ArtifactDocument>(ArtifactDocument.uuID);
					if (specificDocument != null)
					{
						specificDocument.ResSetCutPageUse(oArg, oRes);
					}
				}
				else
				{
					if (oArg.op == 2u)
					{
						XEmblemDocument specificDocument2 = XDocuments.GetSpecificDocument<XEmblemDocument>(XEmblemDocument.uuID);
						if (specificDocument2 != null)
						{
							specificDocument2.ResSetCutPageUse(oArg, oRes);
						}
					}
				}
			}
		}

		/// <summary>
		/// A timeout leaves both documents unchanged.
		/// </summary>
		public static void OnTimeout(UseCutPageArg oArg)
		{
		}
	}
}
