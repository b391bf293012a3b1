/*
 * An RPC of type 42982. oArg is written with protobuf-net and the reply is decoded into oRes.
 * Process runs base.Process first and then OnReply, which also reads oArg.index, so oArg must stay
 * unchanged after sending.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_TakePartnerChest : Rpc
	{
		public TALNEVEX.TakePartnerChestArg oArg = new TALNEVEX.TakePartnerChestArg();
		/// <summary>
		/// Null before DeSerialize runs.
		/// </summary>
		public TALNEVEX.TakePartnerChestRes oRes;
		public override uint GetRpcType()
		{
			return 42982u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TakePartnerChestArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<TakePartnerChestRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_TakePartnerChest.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TakePartnerChest.OnTimeout(oArg);
		}
	}
}
