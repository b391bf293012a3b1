/*
 * Routes a pet-attribute reply by the type set on the request: type 1 goes to XPetDocument and
 * type 2 goes to XRankDocument.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_QueryRolePetAttr
    {
        public static void OnReply( QueryRolePetAttrArg oArg, QueryRolePetAttrRes oRes )
        {
            // The branch uses the request, not the reply, so the sender must set oArg.type. For
            // example, type 3 reaches the default case and only logs an error containing "type =
            // 3".
            switch (oArg.type)
            {
                case 1:
                    {
                        XPetDocument doc = XDocuments.GetSpecificDocument<XPetDocument>(XPetDocument.uuID);
                        doc.OnReqPetTotalAttr(oRes);
                    }
                    break;
                case 2:
                    {
                        XRankDocument rankDoc = XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID);
                        rankDoc.OnPetTotalAttrGet(oRes);
                    }
                    break;
                default:
                    XSingleton<XDebug>.singleton.AddErrorLog("QueryRolePetAttr    type is error   type = " + oArg.type.ToString());
                    break;
            }
        }

        public static void OnTimeout( QueryRolePetAttrArg oArg )
        {
        }
    }
}
