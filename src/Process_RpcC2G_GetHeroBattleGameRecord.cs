/*
 * Handles the hero battle game record reply: invalid requests go to OnGetInvalidRequest with this
 * class's full name, other failures show a system tip, and success stores the games in the hero
 * battle document.
 */
using System.Reflection;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_GetHeroBattleGameRecord
	{
        public static void OnReply(GetHeroBattleGameRecordArg oArg, GetHeroBattleGameRecordRes oRes)
        {
            // This check must come before the general failure check, which would otherwise catch
            // ERR_INVALID_REQUEST and only show a tip.
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string classFullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(classFullName);
                return;
            }
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            XHeroBattleDocument doc = XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID);
            // Reached only on ERR_SUCCESS.
            doc.SetBattleRecord(oRes.games);
        }

		public static void OnTimeout(GetHeroBattleGameRecordArg oArg)
		{
		}
	}
}
