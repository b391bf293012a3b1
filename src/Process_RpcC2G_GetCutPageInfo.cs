/*
 * Handles the reply to a page-info request. An error shows a tip; on success, the returned infos
 * go to the artifact or emblem document.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_GetCutPageInfo
	{
		public static void OnReply(GetCutPageInfoArg oArg, GetCutPageInfoRes oRes)
		{
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
			}
			else
			{
				// The page type is read from the request, not the reply, and values other than 1
				// and 2 are ignored.
				if (oArg.pageType == 1u)
				{
					ArtifactDocument.Doc.SetPage(oRes.infos);
				}
				else
				{
					if (oArg.pageType == 2u)
					{
						XEmblemDocument.Doc.SetPage(oRes.infos);
					}
				}
			}
		}

		/// <summary>
		/// A timeout shows no tip and leaves both documents unchanged.
		/// </summary>
		public static void OnTimeout(GetCutPageInfoArg oArg)
		{
		}
	}
}
