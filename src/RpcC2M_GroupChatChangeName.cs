/*
 * Wraps the group chat change name call. oArg is encoded on send and the reply is decoded into
 * oRes. However, the reply processor reached through Process and the timeout handler reached
 * through OnTimeout both have empty bodies.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_GroupChatChangeName : Rpc
	{
		public TALNEVEX.GroupChatChangeNameS2C oRes;
		public TALNEVEX.GroupChatChangeNameC2S oArg = new TALNEVEX.GroupChatChangeNameC2S();

		public override uint GetRpcType()
		{
			return 44170u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatChangeNameC2S>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.GroupChatChangeNameS2C>(stream);
		}

		public override void Process()
		{
			// base.Process still runs before the empty reply handler.
			base.Process();
			Process_RpcC2M_GroupChatChangeName.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatChangeName.OnTimeout(this.oArg);
		}
	}
}
