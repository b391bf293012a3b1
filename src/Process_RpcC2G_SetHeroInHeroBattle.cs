/*
 * Handles the reply to choosing a hero in hero battle, with a separate path for the
 * can't-choose-hero error that marks the selection as already made.
 */
using System.Reflection;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_SetHeroInHeroBattle
	{
        public static void OnReply(SetHeroInHeroBattleArg oArg, SetHeroInHeroBattleRes oRes)
        {
            // Checked before the document lookup, so an invalid request returns without touching
            // the document.
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string classFullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(classFullName);
                return;
            }

            XHeroBattleSkillDocument doc = XDocuments.GetSpecificDocument<XHeroBattleSkillDocument>(XHeroBattleSkillDocument.uuID);
            // ERR_CANTCHOOSEHERO shows the tip, calls SetAlreadySelectHero and returns early, so
            // OnSelectHeroSuccess never runs for it.
            if (ErrorCode.ERR_CANTCHOOSEHERO == oRes.errorcode)
            {
                XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                doc.SetAlreadySelectHero();
                return;
            }
            // Any other failure only shows the tip and makes no document call.
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            // The chosen hero id comes from the sent argument.
            doc.OnSelectHeroSuccess(oArg.heroid);
        }

		public static void OnTimeout(SetHeroInHeroBattleArg oArg)
		{
		}
	}
}
