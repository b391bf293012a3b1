/*
 * Defines four request/reply calls and one server notice, each pairing a protobuf-net payload with
 * a numeric type id. For each call, Serialize writes oArg when sending and DeSerialize replaces
 * oRes with the decoded reply. Process then runs the base Rpc step before the matching Process_
 * class forwards the reply to the shared FirstPassDocument.Doc. The notice has no base step and
 * passes its two flags straight to that document. Every timeout handler here is empty, so a lost
 * reply leaves the document unchanged.
 */
using TALNEVEX;
using System.IO;
using UnityEngine;
using XUtliPoolLib;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2G_FirstPassInfoReq : Rpc
	{
		public TALNEVEX.FirstPassInfoReqArg oArg = new TALNEVEX.FirstPassInfoReqArg();

		/// <summary>
		/// Starts as an empty result, so oRes is non-null even before DeSerialize replaces it; the
		/// handler below passes it on without a null check.
		/// </summary>
		public TALNEVEX.FirstPassInfoReqRes oRes = new TALNEVEX.FirstPassInfoReqRes();
		public RpcC2G_FirstPassInfoReq()
		{
		}
		public override uint GetRpcType()
		{
			return 4147u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.FirstPassInfoReqArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.FirstPassInfoReqRes>(stream);
		}
		public override void Process()
		{
			// The base Rpc step runs first, and only then does the document receive the request
			// and the decoded reply.
			base.Process();
			Process_RpcC2G_FirstPassInfoReq.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			// Only oArg reaches the timeout handler, since no reply was decoded.
			Process_RpcC2G_FirstPassInfoReq.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2G_FirstPassInfoReq
	{
		public static void OnReply(TALNEVEX.FirstPassInfoReqArg oArg, TALNEVEX.FirstPassInfoReqRes oRes)
		{
			// oArg is not read; the reply alone goes to the shared document instance.
			FirstPassDocument.Doc.OnGetFirstPassInfo(oRes);
		}
		/// <summary>
		/// Empty, so a timed-out info request triggers no UI or document change.
		/// </summary>
		public static void OnTimeout(TALNEVEX.FirstPassInfoReqArg oArg)
		{
		}
	}
	internal class PtcG2C_FirstPassRewardNtf : Protocol
	{
		public TALNEVEX.FirstPassRewardNtfData Data = new TALNEVEX.FirstPassRewardNtfData();

		public override uint GetProtoType()
		{
			return 19007u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.FirstPassRewardNtfData>(stream, this.Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.FirstPassRewardNtfData>(stream);
		}
		/// <summary>
		/// Notices have no base step or timeout; Process goes straight to the static handler.
		/// </summary>
		public override void Process()
		{
			Process_PtcG2C_FirstPassRewardNtf.Process(this);
		}
	}
	internal class Process_PtcG2C_FirstPassRewardNtf
	{
		public static void Process(PtcG2C_FirstPassRewardNtf roPtc)
		{
			// Argument order matters: the commend flag is first and the first-pass flag second,
			// and swapping them would mix up the two flags inside RefreshOutRedDot.
			FirstPassDocument.Doc.RefreshOutRedDot(roPtc.Data.hasCommendReward, roPtc.Data.hasFirstPassReward);
		}
	}
	internal class RpcC2G_GetFirstPassReward : Rpc
	{
		public TALNEVEX.GetFirstPassRewardArg oArg = new TALNEVEX.GetFirstPassRewardArg();

		public TALNEVEX.GetFirstPassRewardRes oRes = new TALNEVEX.GetFirstPassRewardRes();
		public RpcC2G_GetFirstPassReward()
		{
		}
		public override uint GetRpcType()
		{
			return 12301u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetFirstPassRewardArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.GetFirstPassRewardRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			// Same order as the info call: base step, then the reward reply goes to
			// OnGetFirstPassReward.
			Process_RpcC2G_GetFirstPassReward.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetFirstPassReward.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2G_GetFirstPassReward
	{
		public static void OnReply(TALNEVEX.GetFirstPassRewardArg oArg, TALNEVEX.GetFirstPassRewardRes oRes)
		{
			// The request is dropped here; only the reply reaches the document.
			FirstPassDocument.Doc.OnGetFirstPassReward(oRes);
		}
		public static void OnTimeout(TALNEVEX.GetFirstPassRewardArg oArg)
		{
		}
	}
	internal class RpcC2G_CommendFirstPass : Rpc
	{
		public TALNEVEX.CommendFirstPassArg oArg = new TALNEVEX.CommendFirstPassArg();

		public TALNEVEX.CommendFirstPassRes oRes = new TALNEVEX.CommendFirstPassRes();
		public RpcC2G_CommendFirstPass()
		{
		}
		public override uint GetRpcType()
		{
			return 8467u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CommendFirstPassArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.CommendFirstPassRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			// Base step first, then the commend reply goes to OnGetCommendFirstPass.
			Process_RpcC2G_CommendFirstPass.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_CommendFirstPass.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2G_CommendFirstPass
	{
		public static void OnReply(TALNEVEX.CommendFirstPassArg oArg, TALNEVEX.CommendFirstPassRes oRes)
		{
			FirstPassDocument.Doc.OnGetCommendFirstPass(oRes);
		}
		public static void OnTimeout(TALNEVEX.CommendFirstPassArg oArg)
		{
		}
	}
	internal class RpcC2G_FirstPassGetTopRoleInfo : Rpc
	{
		public TALNEVEX.FirstPassGetTopRoleInfoArg oArg = new TALNEVEX.FirstPassGetTopRoleInfoArg();

		public TALNEVEX.FirstPassGetTopRoleInfoRes oRes = new TALNEVEX.FirstPassGetTopRoleInfoRes();
		public RpcC2G_FirstPassGetTopRoleInfo()
		{
		}
		public override uint GetRpcType()
		{
			return 37076u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.FirstPassGetTopRoleInfoArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.FirstPassGetTopRoleInfoRes>(stream);
		}
		public override void Process()
		{
			// Base step first, then the top-role reply goes to OnGetFirstPassTopRoleInfo.
			base.Process();
			Process_RpcC2G_FirstPassGetTopRoleInfo.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_FirstPassGetTopRoleInfo.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2G_FirstPassGetTopRoleInfo
	{
		public static void OnReply(TALNEVEX.FirstPassGetTopRoleInfoArg oArg, TALNEVEX.FirstPassGetTopRoleInfoRes oRes)
		{
			FirstPassDocument.Doc.OnGetFirstPassTopRoleInfo(oRes);
		}
		/// <summary>
		/// Empty like the other timeouts in this file; no retry or tip is shown.
		/// </summary>
		public static void OnTimeout(TALNEVEX.FirstPassGetTopRoleInfoArg oArg)
		{
		}
	}
}
