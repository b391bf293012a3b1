/*
 * Looks up the weekly fashion show document through XDocuments by its uuID and hands it the charm
 * show data reply.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_CharmShowData
	{
		public static void OnReply(EmptyData oArg, CharmShowData oRes)
		{
            XWeekFashionShowDocument doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
            doc.OnGetFashionShowInfo(oRes);
        }

		public static void OnTimeout(EmptyData oArg)
		{

		}
	}
}
