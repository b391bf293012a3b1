/*
 * Passes both the original request and the reply of the dragon group record call to the dragon
 * partner document, unchecked. Timeouts are ignored.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_DragonGroupRecord
	{
		public static void OnReply(TALNEVEX.DragonGroupRecordC2S oArg, TALNEVEX.DragonGroupRecordS2C oRes)
		{
			XDocuments.GetSpecificDocument<XDragonPartnerDocument>(XDragonPartnerDocument.uuID).ReceiveDragonGroupRecord(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.DragonGroupRecordC2S oArg)
		{
		}
	}
}
