/*
 * Hands the detail reply to the partner document without checking errors here; a timeout is
 * ignored.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GetPartnerDetailInfo
	{
		public static void OnReply(TALNEVEX.GetPartnerDetailInfoArg oArg, TALNEVEX.GetPartnerDetailInfoRes oRes)
		{	
			
			XPartnerDocument.Doc.OnGetPartDetailInfoBack(oRes);
		}

		
		public static void OnTimeout(TALNEVEX.GetPartnerDetailInfoArg oArg)
		{
		}
	}
}
