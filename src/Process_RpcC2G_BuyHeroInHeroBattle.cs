/*
 * Handles the hero purchase reply: an invalid request is reported by class name, other errors show
 * a system tip, and success tells the skill document which hero was bought.
 */
using System.Reflection;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_BuyHeroInHeroBattle
	{
        public static void OnReply(BuyHeroInHeroBattleArg oArg, BuyHeroInHeroBattleRes oRes)
        {
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType.FullName gives this class's full name,
                // XMainClient.Process_RpcC2G_BuyHeroInHeroBattle, which is passed on to identify
                // the handler.
                string classFullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(classFullName);
                return;
            }

            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            XHeroBattleSkillDocument doc = XDocuments.GetSpecificDocument<XHeroBattleSkillDocument>(XHeroBattleSkillDocument.uuID);
            // The hero id comes from the sent argument, not from the reply.
            doc.OnBuyHeroSuccess(oArg.heroid);
        }

		public static void OnTimeout(BuyHeroInHeroBattleArg oArg)
		{
		}
	}
}
