/*
 * Gives the fashion rank document the reply's isfreechange flag through OnGetRegoinState; no other
 * part of the reply is read.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_RegionGet
	{
		public static void OnReply(EmptyData oArg, RegionGetRes oRes)
		{
		    XFashionAllRankDocument doc = XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID);
            doc.OnGetRegoinState(oRes.isfreechange);
        }

		public static void OnTimeout(EmptyData oArg)
		{

		}
	}
}
