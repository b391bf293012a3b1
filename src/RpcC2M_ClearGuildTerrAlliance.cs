/*
 * Defines the clear guild territory alliance rpc: oArg is serialized with protobuf-net, the reply
 * fills oRes, and Process and OnTimeout forward to Process_RpcC2M_ClearGuildTerrAlliance.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_ClearGuildTerrAlliance : Rpc
	{
		public ClearGuildTerrAllianceArg oArg = new ClearGuildTerrAllianceArg();
		/// <summary>
		/// If this is still null when the reply handler runs, the handler shows an ERR_FAILED tip.
		/// </summary>
		public ClearGuildTerrAllianceRes oRes;

		public override uint GetRpcType()
		{
			return 38312u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ClearGuildTerrAllianceArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ClearGuildTerrAllianceRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ClearGuildTerrAlliance.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ClearGuildTerrAlliance.OnTimeout(oArg);
		}
	}
}
