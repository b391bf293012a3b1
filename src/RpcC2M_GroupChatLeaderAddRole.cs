/*
 * Wraps the group chat leader add role call. Serialize encodes oArg and DeSerialize fills oRes.
 * Process runs base.Process before the processor hands both, unchecked, to the group chat
 * document.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_GroupChatLeaderAddRole : Rpc
	{
		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public TALNEVEX.GroupChatLeaderAddRoleS2C oRes;
		public TALNEVEX.GroupChatLeaderAddRoleC2S oArg = new TALNEVEX.GroupChatLeaderAddRoleC2S();

		public override uint GetRpcType()
		{
			return 44703u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatLeaderAddRoleC2S>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.GroupChatLeaderAddRoleS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatLeaderAddRole.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// args is ignored; the timeout handler gets only oArg.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatLeaderAddRole.OnTimeout(this.oArg);
		}
	}
}
