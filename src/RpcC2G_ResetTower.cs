/*
 * Request wrapper for resetting a tower. oArg is encoded to go out, the reply is decoded into
 * oRes, and Process runs the base Rpc step before calling Process_RpcC2G_ResetTower.OnReply with
 * both objects. OnTimeout passes only oArg.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_ResetTower : Rpc
	{
		public ResetTowerArg oArg = new ResetTowerArg();

		public ResetTowerRes oRes = new ResetTowerRes();

		public override uint GetRpcType()
		{
			return 8570u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ResetTowerArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The decoded reply replaces the default oRes before Process reads it.
			this.oRes = Serializer.Deserialize<ResetTowerRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_ResetTower.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ResetTower.OnTimeout(this.oArg);
		}
	}
}
