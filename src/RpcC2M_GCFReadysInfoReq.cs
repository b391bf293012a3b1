/*
 * An RPC of type 19040. oArg is serialized, and the reply is deserialized into oRes. Process calls
 * base.Process first, then OnReply, which checks oRes for null. OnTimeout forwards oArg and
 * ignores args.
 */
using XUtliPoolLib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_GCFReadysInfoReq : Rpc
	{
		public TALNEVEX.GCFReadyInfoArg oArg = new TALNEVEX.GCFReadyInfoArg();
		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public TALNEVEX.GCFReadyInfoRes oRes;
		public override uint GetRpcType()
		{
			return 19040u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GCFReadyInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<GCFReadyInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GCFReadysInfoReq.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GCFReadysInfoReq.OnTimeout(oArg);
		}
	}
}
