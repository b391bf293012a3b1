/*
 * An RPC of type 63769. Serialize writes oArg, and DeSerialize fills oRes. Process calls
 * base.Process and then passes both to OnReply. OnTimeout ignores its args parameter.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_LeavePartner : Rpc
	{
		public TALNEVEX.LeavePartnerArg oArg = new TALNEVEX.LeavePartnerArg();
		/// <summary>
		/// Null until a reply has been decoded.
		/// </summary>
		public TALNEVEX.LeavePartnerRes oRes;
		public override uint GetRpcType()
		{
			return 63769u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeavePartnerArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<LeavePartnerRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_LeavePartner.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_LeavePartner.OnTimeout(oArg);
		}
	}
}
