/*
 * An RPC of type 31275. Serialize writes oArg with protobuf-net, and DeSerialize fills oRes.
 * Process calls base.Process before passing both to OnReply. OnTimeout ignores its args parameter
 * and forwards oArg alone.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_GetPartnerDetailInfo : Rpc
	{
		public TALNEVEX.GetPartnerDetailInfoArg oArg = new TALNEVEX.GetPartnerDetailInfoArg();
		/// <summary>
		/// Remains null until DeSerialize runs.
		/// </summary>
		public TALNEVEX.GetPartnerDetailInfoRes oRes;
		public override uint GetRpcType()
		{
			return 31275u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetPartnerDetailInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<GetPartnerDetailInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetPartnerDetailInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetPartnerDetailInfo.OnTimeout(oArg);
		}
	}
}
