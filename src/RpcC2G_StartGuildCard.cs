/*
 * Wraps the start-card-game call. oArg is serialized on send, DeSerialize replaces oRes, and
 * Process runs the base Rpc logic before passing both to the handler that calls ShowCard on
 * success.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_StartGuildCard : Rpc
	{
		public TALNEVEX.StartGuildCardArg oArg = new TALNEVEX.StartGuildCardArg();

		public TALNEVEX.StartGuildCardRes oRes = new TALNEVEX.StartGuildCardRes();

		public override uint GetRpcType()
		{
			return 35743U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.StartGuildCardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.StartGuildCardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_StartGuildCard.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The timeout handler receives the stored oArg rather than args.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_StartGuildCard.OnTimeout(this.oArg);
		}
	}
}
