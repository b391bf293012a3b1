/*
 * Defines the hero selection rpc: the caller fills oArg, the reply is deserialized into oRes, and
 * Process and OnTimeout forward to Process_RpcC2G_SetHeroInHeroBattle.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_SetHeroInHeroBattle : Rpc
	{
		/// <summary>
		/// The heroid set here is what OnSelectHeroSuccess receives on success.
		/// </summary>
		public SetHeroInHeroBattleArg oArg = new SetHeroInHeroBattleArg();
		public SetHeroInHeroBattleRes oRes;

		public override uint GetRpcType()
		{
			return 18341u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SetHeroInHeroBattleArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<SetHeroInHeroBattleRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SetHeroInHeroBattle.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SetHeroInHeroBattle.OnTimeout(oArg);
		}
	}
}
