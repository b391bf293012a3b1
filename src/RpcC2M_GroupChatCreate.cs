/*
 * Request object for creating a group chat. protobuf-net writes oArg and reads oRes. Process
 * passes both to the reply handler, which needs the original request on success.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GroupChatCreate : Rpc
	{
		/// <summary>
		/// Null until a reply is decoded; the handler shows a failure tip for null.
		/// </summary>
		public TALNEVEX.GroupChatCreateS2C oRes;
		public TALNEVEX.GroupChatCreateC2S oArg = new TALNEVEX.GroupChatCreateC2S();

		public override uint GetRpcType()
		{
			return 59293u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatCreateC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatCreateS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatCreate.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatCreate.OnTimeout(oArg);
		}
	}
}
