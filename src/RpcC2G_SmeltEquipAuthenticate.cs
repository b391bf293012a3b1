/*
 * Sends a smelt-authenticate request and routes its reply: DeSerialize fills oRes, Process runs
 * the base step and then OnReply with oArg and oRes, and a timeout calls OnTimeout with oArg
 * alone.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;


namespace XMainClient
{
	// C2G请求熔炼鉴定
	class RpcC2G_SmeltEquipAuthenticate : Rpc
	{
		public SmeltEquipAuthenticateRes oRes;
		public SmeltEquipAuthenticateArg oArg = new SmeltEquipAuthenticateArg();

		public RpcC2G_SmeltEquipAuthenticate()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 25350u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SmeltEquipAuthenticateArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces any earlier oRes, so the instance holds only the latest decoded reply.
			oRes = Serializer.Deserialize<SmeltEquipAuthenticateRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SmeltEquipAuthenticate.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SmeltEquipAuthenticate.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_SmeltEquipAuthenticate
	{
		public static void OnReply(SmeltEquipAuthenticateArg oArg, SmeltEquipAuthenticateRes oRes)
		{
		}

		public static void OnTimeout(SmeltEquipAuthenticateArg oArg)
		{

		}
	}

}
