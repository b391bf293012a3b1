/*
 * Routes the unit appearance reply to one of several documents, chosen by the type value the
 * caller put in the request. The same reply shape serves rank lists, other player info, sprite and
 * pet views and fashion shows.
 */
using System.Reflection;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GetUnitAppearanceNew
	{
        public static void OnReply(GetUnitAppearanceArg oArg, GetUnitAppearanceRes oRes)
        {
            // A null reply shows ERR_FAILED, an invalid request is reported with this class's full
            // name, and other failures show a system tip; only ERR_SUCCESS reaches the type
            // dispatch.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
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

            // The type is read from oArg, not oRes, so the requester decides the destination; for
            // example, a request sent with type 9 ends in
            // XWeekFashionShowDocument.OnGetUnitAppearance with both oArg and oRes.
            if (oArg.type == 1u)
            {
                XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID).OnGetUnitAppearance(oRes);
            }
            else if(oArg.type == 2)
            {
                XDocuments.GetSpecificDocument<XOtherPlayerInfoDocument>(XOtherPlayerInfoDocument.uuID).OnGetUnitAppearance(oRes);
            }
            else if (oArg.type == 3)//爱心榜装扮信息
            {
                XDocuments.GetSpecificDocument<XFlowerRankDocument>(XFlowerRankDocument.uuID).OnGetUnitAppearance(oRes);
            }
            else if(oArg.type == 4)
            {
                XDocuments.GetSpecificDocument<XCharacterCommonMenuDocument>(XCharacterCommonMenuDocument.uuID).OnGetUnitAppearance(oRes);
            }
            else if(oArg.type == 5u)
            {
                // Types 5 and 6 go to the same document as type 2 but to different methods,
                // OnGetSpriteInfoReturn and OnGetPetInfoReturn.
                XDocuments.GetSpecificDocument<XOtherPlayerInfoDocument>(XOtherPlayerInfoDocument.uuID).OnGetSpriteInfoReturn(oRes);
            }
            else if (oArg.type == 6u)
            {
                XDocuments.GetSpecificDocument<XOtherPlayerInfoDocument>(XOtherPlayerInfoDocument.uuID).OnGetPetInfoReturn(oRes);
            }
            else if(oArg.type == 7u || oArg.type == 8u || oArg.type == 9u)
            {
                XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID).OnGetUnitAppearance(oArg, oRes);
            }
            else if (oArg.type == 10u)
            {
                XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID).OnGetUnitAppearance(oArg, oRes);
            }
            else if (oArg.type == 11u)
            {
                XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID).OnGetUnitAppearanceWeekFashion(oArg, oRes);
            }
        }

		public static void OnTimeout(GetUnitAppearanceArg oArg)
		{
		}
	}
}
