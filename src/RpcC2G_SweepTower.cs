/*
 * Request wrapper for sweeping a tower. oArg is encoded to go out, the reply is decoded into oRes,
 * and Process runs the base Rpc step before calling Process_RpcC2G_SweepTower.OnReply with both
 * objects. OnTimeout forwards only oArg.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_SweepTower : Rpc
	{
		public SweepTowerArg oArg = new SweepTowerArg();

		public SweepTowerRes oRes = new SweepTowerRes();

		public override uint GetRpcType()
		{
			return 39381u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SweepTowerArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces oRes with the decoded reply, which Process then hands on.
			this.oRes = Serializer.Deserialize<SweepTowerRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SweepTower.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SweepTower.OnTimeout(this.oArg);
		}
	}
}
