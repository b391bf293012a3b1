/*
 * On success, each achievement id in the reply goes to the designation document in list order. A
 * failed result returns without showing anything.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_GetGoogleAchieveList
    {
        public static void OnReply(TALNEVEX.GetGoogleAchieveListArg oArg, TALNEVEX.GetGoogleAchieveListRes oRes)
        {
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				return;
			}

			XDesignationDocument doc = XDocuments.GetSpecificDocument<XDesignationDocument>(XDesignationDocument.uuID);
			// An empty list makes no calls, and a repeated id is passed once for each time it
			// appears.
			for (int i = 0; i < oRes.achieveids.Count; ++i)
			{
				string id = oRes.achieveids[i];
				doc.OnGooleAchieveComplete(id);
			}
		}

        public static void OnTimeout(TALNEVEX.GetGoogleAchieveListArg oArg)
        {

        }
    }
}
