/*
 * An RPC of type 28945 that serializes oArg with protobuf-net and decodes oRes. Process runs
 * base.Process and then OnReply, and OnTimeout passes only oArg, though both handlers are empty.
 */
using XUtliPoolLib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_GCFCommonReq : Rpc
	{
		public TALNEVEX.GCFCommonArg oArg = new TALNEVEX.GCFCommonArg();
		/// <summary>
		/// Stays null until DeSerialize.
		/// </summary>
		public TALNEVEX.GCFCommonRes oRes;
		public override uint GetRpcType()
		{
			return 28945u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GCFCommonArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<GCFCommonRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GCFCommonReq.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GCFCommonReq.OnTimeout(oArg);
		}
	}
}
