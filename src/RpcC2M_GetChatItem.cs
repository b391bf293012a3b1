/*
 * Request for chat item info: oArg is serialized out, the GetChatItemRes reply is deserialized
 * into oRes, and Process or OnTimeout pass them on to Process_RpcC2M_GetChatItem.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;


namespace XMainClient
{
	// 获取聊天装备信息
	class RpcC2M_GetChatItem : Rpc
	{
		public GetChatItemRes oRes;
		public GetChatItemArg oArg = new GetChatItemArg();

		public RpcC2M_GetChatItem()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 27428u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetChatItemArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetChatItemRes>(stream);
		}

		public override void Process()
		{
			// Base Rpc processing runs before the reply is forwarded.
			base.Process();
			Process_RpcC2M_GetChatItem.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetChatItem.OnTimeout(oArg);
		}
	}
}
