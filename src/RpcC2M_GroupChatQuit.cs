/*
 * Request object for leaving a group chat. oArg is serialized and the reply is decoded into oRes.
 * Process forwards both, and on success the handler reads the group id from oArg.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GroupChatQuit : Rpc
	{
		/// <summary>
		/// Null until DeSerialize; the reply handler checks it first.
		/// </summary>
		public TALNEVEX.GroupChatQuitS2C oRes;
		public TALNEVEX.GroupChatQuitC2S oArg = new TALNEVEX.GroupChatQuitC2S();

		public override uint GetRpcType()
		{
			return 58833u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatQuitC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatQuitS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatQuit.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatQuit.OnTimeout(oArg);
		}
	}
}
