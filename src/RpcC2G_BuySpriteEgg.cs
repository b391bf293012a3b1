/*
 * Sprite-egg purchase call: Serialize writes oArg, DeSerialize reads the reply into oRes, and
 * Process or OnTimeout pass the stored request on to a handler class.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class RpcC2G_BuySpriteEgg : Rpc
	{
		public BuySpriteEggArg oArg = new BuySpriteEggArg();
		/// <summary>
		/// Null until DeSerialize assigns it, so the reply handler may receive null.
		/// </summary>
		public BuySpriteEggRes oRes = null;

		public override uint GetRpcType()
		{
			return 34552;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<BuySpriteEggRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BuySpriteEgg.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The args parameter is ignored; the handler gets the stored oArg.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BuySpriteEgg.OnTimeout(oArg);
		}
	}
}
