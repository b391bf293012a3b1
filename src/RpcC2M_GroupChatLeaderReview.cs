/*
 * Request object for a leader review in group chat. oArg goes out via protobuf-net and the reply
 * is read into oRes. Process gives both straight to the document-forwarding handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_GroupChatLeaderReview : Rpc
	{
		/// <summary>
		/// Null until DeSerialize runs, and passed on without a null check by the reply handler.
		/// </summary>
		public TALNEVEX.GroupChatLeaderReviewS2C oRes;
		public TALNEVEX.GroupChatLeaderReviewC2S oArg = new TALNEVEX.GroupChatLeaderReviewC2S();

		public override uint GetRpcType()
		{
			return 21611u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatLeaderReviewC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatLeaderReviewS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatLeaderReview.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatLeaderReview.OnTimeout(oArg);
		}
	}
}
