/*
 * Sends a VsPayRevivePara request, the same payload type carried by PtcG2C_VsPayReviveNtf, and
 * decodes a VsPayReviveRes reply with protobuf-net.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_VsPayReviveReq : Rpc
	{
		public VsPayRevivePara oArg = new VsPayRevivePara();
		/// <summary>
		/// Stays null until DeSerialize reads the reply.
		/// </summary>
		public VsPayReviveRes oRes;

		public override uint GetRpcType(){return 0xD33B;//54075;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<VsPayRevivePara>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<VsPayReviveRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_VsPayReviveReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			// Ignores args; the handler receives this instance's oArg.
			Process_RpcC2G_VsPayReviveReq.OnTimeout(oArg);
		}
	}
}
