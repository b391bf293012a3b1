/*
 * Sends a GetProfessionChallengeRankCountArg and decodes the reply into oRes; Process runs base
 * processing, then calls OnReply with the argument and reply, and OnTimeout is called with the
 * argument alone when the request times out.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
	class RpcC2G_GetProfessionChallengeRankCount : Rpc
	{
		/// <summary>
		/// Null until a reply is decoded; OnTimeout never receives it.
		/// </summary>
		public GetProfessionChallengeRankCountRes oRes;
		public GetProfessionChallengeRankCountArg oArg = new GetProfessionChallengeRankCountArg();

		public RpcC2G_GetProfessionChallengeRankCount()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			// Fixed id for this request type, distinct from every other id in these files.
			return 51011u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetProfessionChallengeRankCountArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetProfessionChallengeRankCountRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetProfessionChallengeRankCount.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetProfessionChallengeRankCount.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_GetProfessionChallengeRankCount
	{
		public static void OnReply(GetProfessionChallengeRankCountArg oArg, GetProfessionChallengeRankCountRes oRes)
		{
		}

		public static void OnTimeout(GetProfessionChallengeRankCountArg oArg)
		{

		}
	}

}
