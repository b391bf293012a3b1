/*
 * Defines the hero purchase rpc: the caller fills oArg and sends it, the reply is deserialized
 * into oRes, and Process and OnTimeout forward to Process_RpcC2G_BuyHeroInHeroBattle.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_BuyHeroInHeroBattle : Rpc
	{
		/// <summary>
		/// The caller fills this; its heroid is what the reply handler passes to OnBuyHeroSuccess.
		/// </summary>
		public BuyHeroInHeroBattleArg oArg = new BuyHeroInHeroBattleArg();
		public BuyHeroInHeroBattleRes oRes;

		public override uint GetRpcType()
		{
			return 7735u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<BuyHeroInHeroBattleArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<BuyHeroInHeroBattleRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BuyHeroInHeroBattle.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BuyHeroInHeroBattle.OnTimeout(oArg);
		}
	}
}
