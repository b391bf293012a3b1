/*
 * Handles the reply to the new dragon nest top info query. An invalid-request code is reported by
 * class name and processing stops there. Success stores the dragon info in the dragon nest
 * document. Any other code leaves the document unchanged.
 */
using UnityEngine;
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_GetNewDragonTopInfo
    {
        public static void OnReply(TALNEVEX.GetNewDragonTopInfoArg oArg, TALNEVEX.GetNewDragonTopInfoRes oRes)
        {
            if (oRes.ret == ErrorCode.ERR_INVALID_REQUEST)
            {
                // This resolves to XMainClient.Process_RpcC2G_GetNewDragonTopInfo, the full name
                // of this handler class.
                string fullClassName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullClassName);
                return;
            }

            XDragonNestDocument doc = XDocuments.GetSpecificDocument<XDragonNestDocument>(XDragonNestDocument.uuID);
            if (oRes.ret == ErrorCode.ERR_SUCCESS)
            {
                doc.SetDragonNestNewInfo(oRes.dragoninfo);
            }
        }

        public static void OnTimeout(TALNEVEX.GetNewDragonTopInfoArg oArg)
        {
        }
    }
}
