/*
 * Applies a photograph effect reply to the screenshot share document only when result equals
 * ERR_SUCCESS; a failure or a timeout is dropped without any message.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_PhotographEffect
	{
		public static void OnReply(TALNEVEX.PhotographEffectArg oArg, TALNEVEX.PhotographEffect oRes)
		{
			if (oRes.result == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XScreenShotShareDocument>(XScreenShotShareDocument.uuID).OnGetPhotoGraphEffect(oRes);
			}
		}
		
		
		public static void OnTimeout(TALNEVEX.PhotographEffectArg oArg)
		{
		}
	}
}
