/*
 * Star dragon roll request: oArg is written with protobuf, the reply read into oRes, and Process
 * runs the base Process before passing both to the reply handler; a timeout forwards only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_StarDragonRoll : Rpc
	{
		public RpcC2G_StarDragonRoll()
		{
		}

		public override uint GetRpcType()
		{
			return 42811u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<StarDragonRollArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<StarDragonRollRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_StarDragonRoll.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_StarDragonRoll.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Remains null until a reply is deserialized.
		/// </summary>
		public StarDragonRollRes oRes;

		public StarDragonRollArg oArg = new StarDragonRollArg();
	}
}
