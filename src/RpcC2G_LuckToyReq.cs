/*
 * Request class for the action in its leading comment: serializes LuckToyReqArg, decodes
 * LuckToyReqRes into oRes, and forwards replies and timeouts to Process_RpcC2G_LuckToyReq.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;



namespace XMainClient
{
	// 疯狂转 请求
	class RpcC2G_LuckToyReq : Rpc
	{
		public LuckToyReqRes oRes;
		/// <summary>
		/// Created with the request, so callers only set its fields before sending.
		/// </summary>
		public LuckToyReqArg oArg = new LuckToyReqArg();

		public RpcC2G_LuckToyReq()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 12233u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LuckToyReqArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<LuckToyReqRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_LuckToyReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_LuckToyReq.OnTimeout(oArg);
		}
	}

}
