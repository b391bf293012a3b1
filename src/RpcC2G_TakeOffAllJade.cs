/*
 * Request wrapper for taking off all jade. oArg is encoded to go out, the reply is decoded into
 * oRes, and Process runs the base Rpc step before passing both objects to
 * Process_RpcC2G_TakeOffAllJade.OnReply. OnTimeout forwards oArg and ignores its args parameter.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_TakeOffAllJade : Rpc
	{
		public TakeOffAllJadeArg oArg = new TakeOffAllJadeArg();

		public TakeOffAllJadeRes oRes = new TakeOffAllJadeRes();

		public override uint GetRpcType()
		{
			return 21793u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TakeOffAllJadeArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The decoded reply replaces the default oRes, and Process reads it afterwards.
			this.oRes = Serializer.Deserialize<TakeOffAllJadeRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_TakeOffAllJade.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TakeOffAllJade.OnTimeout(this.oArg);
		}
	}
}
