/*
 * Request for the data named in its leading comment: oArg is sent, the decoded GetLuckToyDataRes
 * lands in oRes, and Process or OnTimeout forward to Process_RpcC2G_GetLuckToyData.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
	// 请求  幸运转・幸运币环任务
	class RpcC2G_GetLuckToyData : Rpc
	{
		public GetLuckToyDataRes oRes;
		public GetLuckToyDataArg oArg = new GetLuckToyDataArg();

		public RpcC2G_GetLuckToyData()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 16208u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetLuckToyDataArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetLuckToyDataRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetLuckToyData.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			// The timeout path passes oArg alone, since no oRes was decoded.
			Process_RpcC2G_GetLuckToyData.OnTimeout(oArg);
		}
	}

}
