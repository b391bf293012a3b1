/*
 * An RPC of type 56726. oArg is serialized with protobuf-net and the reply is decoded into oRes.
 * Process calls base.Process first, then OnReply, which checks oRes for null. OnTimeout forwards
 * oArg only.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_InvFightReqAll : Rpc
	{
		public TALNEVEX.InvFightArg oArg = new TALNEVEX.InvFightArg();
		/// <summary>
		/// Null until DeSerialize assigns it.
		/// </summary>
		public TALNEVEX.InvFightRes oRes;
		public override uint GetRpcType()
		{
			return 56726u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<InvFightArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<InvFightRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_InvFightReqAll.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_InvFightReqAll.OnTimeout(oArg);
		}
	}
}
