/*
 * An RPC of type 7786. oArg is serialized with protobuf-net and the reply is decoded into oRes.
 * Process calls base.Process before handing both to OnReply, while OnTimeout forwards only oArg.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_HorseReConnect : Rpc
	{
		public TALNEVEX.HorseReConnectArg oArg = new TALNEVEX.HorseReConnectArg();
		/// <summary>
		/// Null until a reply is decoded.
		/// </summary>
		public TALNEVEX.HorseReConnectRes oRes;
		public override uint GetRpcType()
		{
			return 7786u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseReConnectArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<HorseReConnectRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_HorseReConnect.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_HorseReConnect.OnTimeout(oArg);
		}
	}
}
