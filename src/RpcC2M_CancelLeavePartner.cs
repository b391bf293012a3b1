/*
 * An RPC of type 27794. Serialize writes oArg, and DeSerialize assigns oRes from the reply stream.
 * Process calls base.Process before dispatching both to OnReply. OnTimeout drops its args
 * parameter and forwards oArg.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_CancelLeavePartner : Rpc
	{
		public TALNEVEX.CancelLeavePartnerArg oArg = new TALNEVEX.CancelLeavePartnerArg();
		/// <summary>
		/// Unset until a reply is decoded.
		/// </summary>
		public TALNEVEX.CancelLeavePartnerRes oRes;
		public override uint GetRpcType()
		{
			return 27794u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<CancelLeavePartnerArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<CancelLeavePartnerRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_CancelLeavePartner.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CancelLeavePartner.OnTimeout(oArg);
		}
	}
}
