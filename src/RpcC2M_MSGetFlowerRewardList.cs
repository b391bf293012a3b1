/*
 * The client side of the flower reward list RPC. oArg goes out as a NewGetFlowerRewardListArg, and
 * the reply is decoded into oRes. Both then reach Process_RpcC2M_MSGetFlowerRewardList.OnReply
 * after base.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	// class to implement the rpc operation, normally here is few code
	class RpcC2M_MSGetFlowerRewardList : Rpc
	{
		public RpcC2M_MSGetFlowerRewardList()
		{
		}

		public override uint GetRpcType()
		{
			return 16271;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NewGetFlowerRewardListArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<NewGetFlowerRewardListRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_MSGetFlowerRewardList.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_MSGetFlowerRewardList.OnTimeout(oArg);
		}

		public NewGetFlowerRewardListArg oArg = new NewGetFlowerRewardListArg();
		/// <summary>
		/// Starts as null; if it is still null the reply handler shows ERR_FAILED through
		/// ShowErrorCode.
		/// </summary>
		public NewGetFlowerRewardListRes oRes = null;
	}
}
