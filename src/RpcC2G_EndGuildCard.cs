/*
 * Wraps the end-card-game call. oArg is written on send and kept, the decoded reply overwrites
 * oRes, and Process calls the base Rpc before the reply handler receives both.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_EndGuildCard : Rpc
	{
		public TALNEVEX.EndGuildCardArg oArg = new TALNEVEX.EndGuildCardArg();

		public TALNEVEX.EndGuildCardRes oRes = new TALNEVEX.EndGuildCardRes();

		public override uint GetRpcType()
		{
			return 13212U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.EndGuildCardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.EndGuildCardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_EndGuildCard.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// Forwards the stored oArg, not args, to the empty timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_EndGuildCard.OnTimeout(this.oArg);
		}
	}
}
