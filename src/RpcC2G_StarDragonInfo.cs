/*
 * Star dragon info request: Serialize writes oArg, DeSerialize fills oRes, and Process calls the
 * base Process and then the reply handler, which checks the result; a timeout forwards oArg alone.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_StarDragonInfo : Rpc
	{
		public RpcC2G_StarDragonInfo()
		{
		}

		public override uint GetRpcType()
		{
			return 38505u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<StarDragonInfoArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<StarDragonInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_StarDragonInfo.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_StarDragonInfo.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public StarDragonInfoRes oRes;

		public StarDragonInfoArg oArg = new StarDragonInfoArg();
	}
}
