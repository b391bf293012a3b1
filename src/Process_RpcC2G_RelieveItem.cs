/*
 * Passes the item relieve reply unchecked to the equipment authentication document's deseal
 * handler; timeouts are ignored.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_RelieveItem
	{
		public static void OnReply(RelieveItemArg oArg, RelieveItemRes oRes)
		{
            XEquipAuthenDoc.Doc.OnEquipDesealBack(oRes);
		}

		public static void OnTimeout(RelieveItemArg oArg)
		{
		}
	}
}
