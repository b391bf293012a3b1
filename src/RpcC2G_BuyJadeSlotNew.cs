/*
 * Pairs a BuyJadeSlotNewArg request with its BuyJadeSlotNewRes reply. Both are protobuf-net
 * encoded, and replies and timeouts go to Process_RpcC2G_BuyJadeSlotNew.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_BuyJadeSlotNew : Rpc
	{
		public BuyJadeSlotNewArg oArg = new BuyJadeSlotNewArg();
		/// <summary>
		/// Stays null until DeSerialize assigns it from the reply stream.
		/// </summary>
		public BuyJadeSlotNewRes oRes;

		public override uint GetRpcType(){return 0x35A3;//13731;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<BuyJadeSlotNewArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<BuyJadeSlotNewRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BuyJadeSlotNew.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The args parameter is unused; the handler receives this call's oArg.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BuyJadeSlotNew.OnTimeout(oArg);
		}
	}
}
