/*
 * An RPC of type 61123. oArg goes out via protobuf-net, and the reply is decoded into oRes.
 * Process runs base.Process, then OnReply with both, while OnTimeout hands only oArg to its
 * handler.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_GetPartnerInfo : Rpc
	{
		public TALNEVEX.GetPartnerInfoArg oArg = new TALNEVEX.GetPartnerInfoArg();
		/// <summary>
		/// Null until the reply is decoded.
		/// </summary>
		public TALNEVEX.GetPartnerInfoRes oRes;
		public override uint GetRpcType()
		{
			return 61123u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetPartnerInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<GetPartnerInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetPartnerInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetPartnerInfo.OnTimeout(oArg);
		}
	}
}
