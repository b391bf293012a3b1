/*
 * Hands the psychic stone return reply as is to the psychic injection document; a timeout takes no
 * action.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_ReturnPsychicStone
	{
		public static void OnReply(ReturnPsychicStoneArg oArg, ReturnPsychicStoneRes oRes)
		{
			EquipInjectPsychicDocument.Doc.OnPsychicReturn(oRes);
		}

		public static void OnTimeout(ReturnPsychicStoneArg oArg)
		{
		}
	}
}
