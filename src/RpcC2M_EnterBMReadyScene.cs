/*
 * Enter-ready-scene call: Serialize writes oArg, DeSerialize fills oRes, and Process or OnTimeout
 * forward the stored objects to the handler class.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class RpcC2M_EnterBMReadyScene : Rpc
	{
		public EnterBMReadySceneArg oArg = new EnterBMReadySceneArg();
		/// <summary>
		/// Null until a reply is deserialized.
		/// </summary>
		public EnterBMReadySceneRes oRes = null;

		public override uint GetRpcType()
		{
			return 24371;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<EnterBMReadySceneRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_EnterBMReadyScene.OnReply(oArg, oRes);
		}

		/// <summary>
		/// args is not used; the stored request is passed instead.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_EnterBMReadyScene.OnTimeout(oArg);
		}
	}
}
