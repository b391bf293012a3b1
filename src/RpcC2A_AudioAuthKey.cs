/*
 * Defines the audio auth key rpc: oArg is filled and serialized on send, the reply is deserialized
 * into oRes, and Process or OnTimeout forward to Process_RpcC2A_AudioAuthKey.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2A_AudioAuthKey : Rpc
	{
		public AudioAuthKeyArg oArg = new AudioAuthKeyArg();
		/// <summary>
		/// Stays null until DeSerialize runs, and the reply handler returns early on null.
		/// </summary>
		public AudioAuthKeyRes oRes;

		public override uint GetRpcType()
		{
			return 19391u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<AudioAuthKeyArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<AudioAuthKeyRes>(stream);
		}

		public override void Process()
		{
			// The base Rpc processing runs first, then the reply handler.
			base.Process();
			Process_RpcC2A_AudioAuthKey.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2A_AudioAuthKey.OnTimeout(oArg);
		}
	}
}
