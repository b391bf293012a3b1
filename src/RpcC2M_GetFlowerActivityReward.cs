/*
 * Requests the flower activity reward and forwards the reply to the competition document. The
 * request serializes oArg with protobuf, and DeSerialize fills oRes. Process runs base.Process and
 * then OnReply, which looks up the document by uuID and passes oRes without checking it. Timeouts
 * do nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	class RpcC2M_GetFlowerActivityReward : Rpc
	{
		public GetFlowerActivityRewardRes oRes = null;
	
		/// <summary>
		/// Created with the request; the caller sets its fields before sending.
		/// </summary>
		public GetFlowerActivityRewardArg oArg = new GetFlowerActivityRewardArg();
	
		public RpcC2M_GetFlowerActivityReward()
		{
		}
	
		override public uint GetRpcType()
		{
			return 36979;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetFlowerActivityRewardArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetFlowerActivityRewardRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			// Passes both objects, though the handler reads only oRes.
			Process_RpcC2M_GetFlowerActivityReward.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2M_GetFlowerActivityReward.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2M_GetFlowerActivityReward.OnReply, Process_RpcC2M_GetFlowerActivityReward.OnTimeout
	class Process_RpcC2M_GetFlowerActivityReward
	{
			public static void OnReply(GetFlowerActivityRewardArg oArg, GetFlowerActivityRewardRes oRes)
			{
				// Looked up through the document registry on every reply.
				XCompetitionDocument document = XDocuments.GetSpecificDocument<XCompetitionDocument>(XCompetitionDocument.uuID);
				// Receives the reply as deserialized, with no result code or null check in this
				// handler.
				document.GetFlowerRewardRes(oRes);
			}
	
			public static void OnTimeout(GetFlowerActivityRewardArg oArg)
			{
			}
	}
}
