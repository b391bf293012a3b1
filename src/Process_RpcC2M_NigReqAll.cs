/*
 * Passes both the request argument and the reply for the Nig request to the nightmare yard
 * document when it is found; timeouts do nothing.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_NigReqAll
	{
		public static void OnReply(NigArg oArg, NigRes oRes)
		{
			XNightmareYardDocument specificDocument = XDocuments.GetSpecificDocument<XNightmareYardDocument>(XNightmareYardDocument.uuID);
			if (specificDocument != null)
			{
				specificDocument.AllPageInfoResponse(oArg, oRes);
			}
		}

		public static void OnTimeout(NigArg oArg)
		{
		}
	}
}
