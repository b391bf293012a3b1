/*
 * Passes the psychic injection reply straight to the psychic injection document without checking
 * its result here; a timeout triggers nothing.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_EquipInjectPsychic
	{
		public static void OnReply(EquipInjectPsychicArg oArg, EquipInjectPsychicRes oRes)
		{
			EquipInjectPsychicDocument.Doc.OnInjectPsychicBack(oRes);
		}

		public static void OnTimeout(EquipInjectPsychicArg oArg)
		{
		}
	}
}
