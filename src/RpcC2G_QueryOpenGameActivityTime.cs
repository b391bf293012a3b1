/*
 * Wraps the open-game activity time query. Serialize sends oArg, DeSerialize swaps in a new oRes,
 * and Process runs the base Rpc logic and then the reply handler that reads timeLeft.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_QueryOpenGameActivityTime : Rpc
	{
		public TALNEVEX.QueryOpenGameArg oArg = new TALNEVEX.QueryOpenGameArg();

		/// <summary>
		/// This starts as an empty reply and is replaced, not filled, when DeSerialize runs, so it
		/// must be read only after that.
		/// </summary>
		public TALNEVEX.QueryOpenGameRes oRes = new TALNEVEX.QueryOpenGameRes();

		public override uint GetRpcType()
		{
			return 24079U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.QueryOpenGameArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.QueryOpenGameRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_QueryOpenGameActivityTime.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_QueryOpenGameActivityTime.OnTimeout(this.oArg);
		}
	}
}
