/*
 * Client-to-server request: the caller fills oArg, Serialize writes it, the reply is decoded into
 * oRes, and Process hands both to Process_RpcC2G_BuyProfessionChallengeCount.OnReply; if no reply
 * arrives, OnTimeout receives only oArg.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
	class RpcC2G_BuyProfessionChallengeCount : Rpc
	{
		/// <summary>
		/// Stays null until DeSerialize runs on a reply.
		/// </summary>
		public BuyProfessionChallengeCountRes oRes;
		public BuyProfessionChallengeCountArg oArg = new BuyProfessionChallengeCountArg();

		public RpcC2G_BuyProfessionChallengeCount()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 32625u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<BuyProfessionChallengeCountArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<BuyProfessionChallengeCountRes>(stream);
		}

		public override void Process()
		{
			// Base Rpc processing runs first, before the reply handler sees oArg and oRes.
			base.Process();
			Process_RpcC2G_BuyProfessionChallengeCount.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BuyProfessionChallengeCount.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_BuyProfessionChallengeCount
	{
		public static void OnReply(BuyProfessionChallengeCountArg oArg, BuyProfessionChallengeCountRes oRes)
		{
		}

		public static void OnTimeout(BuyProfessionChallengeCountArg oArg)
		{

		}
	}

}
