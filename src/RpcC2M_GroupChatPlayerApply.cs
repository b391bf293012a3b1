/*
 * Request object for a player applying to a group chat. protobuf-net handles oArg out and oRes in.
 * Process then forwards the pair to the group-chat document's handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_GroupChatPlayerApply : Rpc
	{
		/// <summary>
		/// Null until DeSerialize assigns it, and forwarded without a null check.
		/// </summary>
		public TALNEVEX.GroupChatPlayerApplyS2C oRes;
		public TALNEVEX.GroupChatPlayerApplyC2S oArg = new TALNEVEX.GroupChatPlayerApplyC2S();

		public override uint GetRpcType()
		{
			return 24788u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatPlayerApplyC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatPlayerApplyS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatPlayerApply.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatPlayerApply.OnTimeout(oArg);
		}
	}
}
