/*
 * Wraps the send-flower call. oArg is sent and later handed together with oRes to the reply
 * handler, which forwards both to the flower send document.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_SendFlower : Rpc
	{
		public TALNEVEX.SendFlowerArg oArg = new TALNEVEX.SendFlowerArg();

		public TALNEVEX.SendFlowerRes oRes = new TALNEVEX.SendFlowerRes();

		public override uint GetRpcType()
		{
			return 16310U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.SendFlowerArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.SendFlowerRes>(stream);
		}

		/// <summary>
		/// Base Rpc processing runs before the reply handler, which receives the kept argument and
		/// the decoded reply.
		/// </summary>
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SendFlower.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SendFlower.OnTimeout(this.oArg);
		}
	}
}
