/*
 * Sends a recruit request and delivers the reply to the invite code event document. Serialize
 * writes oArg, DeSerialize fills oRes, and Process runs base.Process before it forwards both to
 * Process_RpcC2G_RecruitRequest.OnReply.
 */
using System;
using System.IO;

using XUtliPoolLib;
using ProtoBuf;
using UnityEngine;
using System.Diagnostics;

namespace XMainClient
{
	class RpcC2G_RecruitRequest : Rpc
	{
		public TALNEVEX.RecruitRequestArg oArg = new TALNEVEX.RecruitRequestArg();
		/// <summary>
		/// Null until DeSerialize decodes a reply.
		/// </summary>
		public TALNEVEX.RecruitRequestRes oRes = null;

		public RpcC2G_RecruitRequest()
		{
		}

		public override uint GetRpcType()
		{
			return 14232u;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.RecruitRequestArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.RecruitRequestRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_RecruitRequest.OnReply(oArg, oRes);
		}

		public override void OnTimeout(System.Object args)
		{
			Process_RpcC2G_RecruitRequest.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_RecruitRequest
	{
		public static void OnReply(TALNEVEX.RecruitRequestArg oArg, TALNEVEX.RecruitRequestRes oRes)
		{
			// Both the sent arguments and the reply reach GetRespone, so the document sees each
			// request together with its result.
			XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID).GetRespone(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.RecruitRequestArg oArg)
		{

		}
	}
}
