/*
 * Defines the audio text rpc: oArg is serialized with protobuf-net, the reply fills oRes, and
 * Process and OnTimeout forward to Process_RpcC2A_AudioText.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2A_AudioText : Rpc
	{
		public AudioTextArg oArg = new AudioTextArg();
		/// <summary>
		/// Stays null until a reply is deserialized; the reply handler ignores it either way.
		/// </summary>
		public AudioTextRes oRes;

		public override uint GetRpcType()
		{
			return 42254u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<AudioTextArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<AudioTextRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2A_AudioText.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2A_AudioText.OnTimeout(oArg);
		}
	}
}
