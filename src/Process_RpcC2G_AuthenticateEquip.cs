/*
 * Routes the equipment authentication reply, together with the uid sent in the request, to the
 * equipment authentication document; timeouts do nothing.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_AuthenticateEquip
	{
		public static void OnReply(AuthenticateEquipArg oArg, AuthenticateEquipRes oRes)
		{
            XEquipAuthenDoc.Doc.OnEquipAuthenBack(oArg.uid, oRes);

		}

		public static void OnTimeout(AuthenticateEquipArg oArg)
		{
		}
	}
}
