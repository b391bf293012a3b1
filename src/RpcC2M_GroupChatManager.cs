/*
 * Request object for a group-chat manager action. Serialize writes oArg and DeSerialize fills
 * oRes. Process forwards to a handler that only reports failures.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GroupChatManager : Rpc
	{
		/// <summary>
		/// Null until a reply is parsed; the handler turns null into a failure tip.
		/// </summary>
		public TALNEVEX.GroupChatManagerS2C oRes;
		public TALNEVEX.GroupChatManagerC2S oArg = new TALNEVEX.GroupChatManagerC2S();

		public override uint GetRpcType()
		{
			return 35391u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatManagerC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatManagerS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatManager.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatManager.OnTimeout(oArg);
		}
	}
}
