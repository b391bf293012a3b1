/*
 * Wraps the guild card query call. oArg goes out through protobuf, oRes is replaced by the decoded
 * reply, and Process passes both to the handler that loads the counts and best cards.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_QueryGuildCard : Rpc
	{
		public TALNEVEX.QueryGuildCardArg oArg = new TALNEVEX.QueryGuildCardArg();

		public TALNEVEX.QueryGuildCardRes oRes = new TALNEVEX.QueryGuildCardRes();

		public override uint GetRpcType()
		{
			return 55524U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.QueryGuildCardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.QueryGuildCardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_QueryGuildCard.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The timeout handler receives the stored oArg rather than args.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_QueryGuildCard.OnTimeout(this.oArg);
		}
	}
}
