/*
 * Request object for clearing a group chat. oArg is serialized with protobuf-net and the reply is
 * decoded into oRes. Process and OnTimeout forward to handlers whose bodies are empty.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GroupChatClear : Rpc
	{
		/// <summary>
		/// Assigned by DeSerialize; the reply handler does not read it.
		/// </summary>
		public TALNEVEX.GroupChatClearS2C oRes;
		public TALNEVEX.GroupChatClearC2S oArg = new TALNEVEX.GroupChatClearC2S();

		public override uint GetRpcType()
		{
			return 61477u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatClearC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatClearS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatClear.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatClear.OnTimeout(oArg);
		}
	}
}
