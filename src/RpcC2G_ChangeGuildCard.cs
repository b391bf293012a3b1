/*
 * Wraps the guild card change request. Serialize writes only oArg, DeSerialize replaces oRes with
 * the decoded reply, and Process runs the base handling before passing both to the reply handler.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_ChangeGuildCard : Rpc
	{
		public TALNEVEX.ChangeGuildCardArg oArg = new TALNEVEX.ChangeGuildCardArg();

		public TALNEVEX.ChangeGuildCardRes oRes = new TALNEVEX.ChangeGuildCardRes();

		public override uint GetRpcType()
		{
			return 55997U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ChangeGuildCardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ChangeGuildCardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_ChangeGuildCard.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The timeout handler receives the stored oArg rather than args.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ChangeGuildCard.OnTimeout(this.oArg);
		}
	}
}
