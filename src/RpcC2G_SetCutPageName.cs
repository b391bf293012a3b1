/*
 * Cut page rename request: oArg is written out, the reply decoded into oRes, and Process calls the
 * base Process before the reply handler, which shows any error code; a timeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_SetCutPageName : Rpc
	{
		public RpcC2G_SetCutPageName()
		{
		}

		public override uint GetRpcType()
		{
			return 45670u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SetCutPageNameArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<SetCutPageNameRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SetCutPageName.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SetCutPageName.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until DeSerialize assigns the reply.
		/// </summary>
		public SetCutPageNameRes oRes;

		public SetCutPageNameArg oArg = new SetCutPageNameArg();
	}
}
