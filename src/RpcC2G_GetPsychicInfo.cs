/*
 * Client request for psychic info: oArg goes out through Serialize, the decoded GetPsychicInfoRes
 * is stored in oRes, and Process forwards both to Process_RpcC2G_GetPsychicInfo.OnReply.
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
	/// 请求超能信息
	/// </summary>
	class RpcC2G_GetPsychicInfo : Rpc
	{
		public GetPsychicInfoRes oRes;
		public GetPsychicInfoArg oArg = new GetPsychicInfoArg();

		public RpcC2G_GetPsychicInfo()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 12882u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetPsychicInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetPsychicInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			// oArg is the same object that was serialized, so the handler sees the request fields
			// alongside the reply.
			Process_RpcC2G_GetPsychicInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetPsychicInfo.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_GetPsychicInfo
	{
		public static void OnReply(GetPsychicInfoArg oArg, GetPsychicInfoRes oRes)
		{
		}

		public static void OnTimeout(GetPsychicInfoArg oArg)
		{

		}
	}

}
