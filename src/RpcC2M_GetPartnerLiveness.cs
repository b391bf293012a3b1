/*
 * An RPC of type 18784. Serialize writes oArg, and DeSerialize assigns oRes from the stream.
 * Process calls base.Process before dispatching to OnReply. OnTimeout drops args and forwards
 * oArg.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_GetPartnerLiveness : Rpc
	{
		public TALNEVEX.GetPartnerLivenessArg oArg = new TALNEVEX.GetPartnerLivenessArg();
		/// <summary>
		/// Stays null until DeSerialize is called.
		/// </summary>
		public TALNEVEX.GetPartnerLivenessRes oRes;
		public override uint GetRpcType()
		{
			return 18784u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetPartnerLivenessArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<GetPartnerLivenessRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetPartnerLiveness.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetPartnerLiveness.OnTimeout(oArg);
		}
	}
}
