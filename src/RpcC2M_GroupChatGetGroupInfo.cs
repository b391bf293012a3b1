/*
 * Request object for fetching group info. oArg is serialized out and the reply lands in oRes.
 * Process calls the base method, then the reply handler, which forwards only the player list.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GroupChatGetGroupInfo : Rpc
	{
		/// <summary>
		/// Null until DeSerialize; the reply handler guards against that before reading errorcode.
		/// </summary>
		public TALNEVEX.GroupChatGetGroupInfoS2C oRes;
		public TALNEVEX.GroupChatGetGroupInfoC2S oArg = new TALNEVEX.GroupChatGetGroupInfoC2S();

		public override uint GetRpcType()
		{
			return 64081u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatGetGroupInfoC2S>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GroupChatGetGroupInfoS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GroupChatGetGroupInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GroupChatGetGroupInfo.OnTimeout(oArg);
		}
	}
}
