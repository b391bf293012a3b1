/*
 * Pairs the guild hall buff update request with its reply. Both are protobuf-net encoded, and
 * results go to Process_RpcC2M_GuildHallUpdateBuff.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2M_GuildHallUpdateBuff : Rpc
	{
		public GuildHallUpdateBuff_C2M oArg = new GuildHallUpdateBuff_C2M();
		/// <summary>
		/// Null until decoded; on success only its buffdata reaches XGuildGrowthDocument.
		/// </summary>
		public GuildHallUpdateBuff_M2C oRes;

		public override uint GetRpcType(){return 0xF074;//61556;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<GuildHallUpdateBuff_C2M>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GuildHallUpdateBuff_M2C>(stream);
		}

		public override void Process()
		{
			// The base Rpc processing runs before OnReply inspects oRes.
			base.Process();
			Process_RpcC2M_GuildHallUpdateBuff.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GuildHallUpdateBuff.OnTimeout(oArg);
		}
	}
}
