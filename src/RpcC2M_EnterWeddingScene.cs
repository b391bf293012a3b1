/*
 * Request object for entering a wedding scene. oArg is written with protobuf-net, and the reply is
 * parsed into oRes. After base processing, Process passes both to the reply handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_EnterWeddingScene : Rpc
	{
		/// <summary>
		/// Stays null until DeSerialize runs; the reply handler checks for null and shows a failure
		/// tip.
		/// </summary>
		public TALNEVEX.EnterWeddingSceneRes oRes;
		public TALNEVEX.EnterWeddingSceneArg oArg = new TALNEVEX.EnterWeddingSceneArg();

		public override uint GetRpcType()
		{
			return 30316u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.EnterWeddingSceneArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.EnterWeddingSceneRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_EnterWeddingScene.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_EnterWeddingScene.OnTimeout(oArg);
		}
	}
}
