/*
 * Requests tutorial gift data and hands oRes.tutorialGift straight to the tutorial manager
 * singleton. The request serializes oArg, DeSerialize fills oRes, and Process forwards both to
 * OnReply. No result code or null check is made, so every reply reaches OnProcessTutorialWelfare,
 * and timeouts are ignored.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
	/// <summary>
	/// 领取指导员礼包
	/// </summary>
	class RpcC2G_GetTutorialGift : Rpc
	{
		public GetTutorialGiftRes oRes = null;
	
		/// <summary>
		/// Filled by the caller before the request is serialized.
		/// </summary>
		public GetTutorialGiftArg oArg = new GetTutorialGiftArg();
	
		public RpcC2G_GetTutorialGift()
		{
		}
	
		override public uint GetRpcType()
		{
			return 24974;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetTutorialGiftArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetTutorialGiftRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_GetTutorialGift.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetTutorialGift.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetTutorialGift.OnReply, Process_RpcC2G_GetTutorialGift.OnTimeout
	class Process_RpcC2G_GetTutorialGift
	{
			public static void OnReply(GetTutorialGiftArg oArg, GetTutorialGiftRes oRes)
			{
				// Only the tutorialGift field is read from the reply; oArg is not used.
				XSingleton<XTutorialMgr>.singleton.OnProcessTutorialWelfare(oRes.tutorialGift);
			}
	
			public static void OnTimeout(GetTutorialGiftArg oArg)
			{
			}
	}
}
