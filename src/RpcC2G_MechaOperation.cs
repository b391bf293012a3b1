/*
 * Sends the MechaOperationArg prepared in oArg. The decoded MechaOperationRes and that same
 * argument object go to Process_RpcC2G_MechaOperation.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_MechaOperation : Rpc
	{
		public MechaOperationArg oArg = new MechaOperationArg();

		public MechaOperationRes oRes = null;

		public override uint GetRpcType()
		{
			return 33871u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MechaOperationArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<MechaOperationRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			// The handler receives the same oArg object that Serialize wrote, so the request and
			// its reply arrive together.
			Process_RpcC2G_MechaOperation.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_MechaOperation.OnTimeout(this.oArg);
		}
	}
}
