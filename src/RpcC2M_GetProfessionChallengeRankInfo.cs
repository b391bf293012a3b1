/*
 * Asks for the rank info of one profession: oArg is sent and oRes receives the decoded reply;
 * after base processing, Process calls OnReply with both, while OnTimeout passes only oArg.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
	/// <summary>
	/// 获取对应职业的排名信息
	/// </summary>
	class RpcC2M_GetProfessionChallengeRankInfo : Rpc
	{
		/// <summary>
		/// Left null until DeSerialize assigns it from the reply stream.
		/// </summary>
		public GetProfessionChallengeRankInfoRes oRes;
		public GetProfessionChallengeRankInfoArg oArg = new GetProfessionChallengeRankInfoArg();

		public RpcC2M_GetProfessionChallengeRankInfo()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			// Fixed id for this request type, distinct from every other id in these files.
			return 49626u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetProfessionChallengeRankInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetProfessionChallengeRankInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetProfessionChallengeRankInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetProfessionChallengeRankInfo.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2M_GetProfessionChallengeRankInfo
	{
		public static void OnReply(GetProfessionChallengeRankInfoArg oArg, GetProfessionChallengeRankInfoRes oRes)
		{
		}

		public static void OnTimeout(GetProfessionChallengeRankInfoArg oArg)
		{

		}
	}

}
