/*
 * An RPC of type 65206. Serialize writes oArg with protobuf-net, and DeSerialize fills oRes from
 * the reply. Process runs base.Process first, then passes both to OnReply. OnTimeout ignores its
 * args parameter and forwards only oArg.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_GetHeroBattleInfo : Rpc
	{
		public TALNEVEX.GetHeroBattleInfoArg oArg = new TALNEVEX.GetHeroBattleInfoArg();
		/// <summary>
		/// Stays null until DeSerialize runs.
		/// </summary>
		public TALNEVEX.GetHeroBattleInfoRes oRes;
		public override uint GetRpcType()
		{
			return 65206u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetHeroBattleInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<GetHeroBattleInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetHeroBattleInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetHeroBattleInfo.OnTimeout(oArg);
		}
	}
}
