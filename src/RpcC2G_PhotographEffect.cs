/*
 * An RPC of type 14666 whose reply type is PhotographEffect. Serialize writes oArg, DeSerialize
 * fills oRes, and Process calls base.Process and then OnReply. OnTimeout ignores args.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_PhotographEffect : Rpc
	{
		public TALNEVEX.PhotographEffectArg oArg = new TALNEVEX.PhotographEffectArg();
		/// <summary>
		/// Remains null until DeSerialize assigns the decoded reply.
		/// </summary>
		public TALNEVEX.PhotographEffect oRes;
		public override uint GetRpcType()
		{
			return 14666u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PhotographEffectArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<PhotographEffect>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_PhotographEffect.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_PhotographEffect.OnTimeout(oArg);
		}
	}
}
