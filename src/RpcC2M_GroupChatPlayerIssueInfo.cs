/*
 * Player issue info call: Serialize writes oArg, DeSerialize fills oRes, and Process hands both
 * objects to the handler class.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class RpcC2M_GroupChatPlayerIssueInfo : Rpc
	{
		public GroupChatPlayerIssueInfoC2S oArg = new GroupChatPlayerIssueInfoC2S();
		/// <summary>
		/// Null until DeSerialize assigns it; the handler forwards it without testing it.
		/// </summary>
		public GroupChatPlayerIssueInfoS2C oRes = null;

		public override uint GetRpcType()
		{
			return 48317;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GroupChatPlayerIssueInfoS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatPlayerIssueInfo.OnReply(oArg, oRes);
		}

		/// <summary>
		/// args is ignored; the stored request goes to the handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatPlayerIssueInfo.OnTimeout(oArg);
		}
	}
}
