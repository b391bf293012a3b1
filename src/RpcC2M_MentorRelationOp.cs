/*
 * An RPC of type 10644. oArg is written with protobuf-net and the reply is decoded into oRes.
 * Process runs base.Process before OnReply, which checks for null, and OnTimeout forwards only
 * oArg.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_MentorRelationOp : Rpc
	{
		public TALNEVEX.MentorRelationOpArg oArg = new TALNEVEX.MentorRelationOpArg();
		/// <summary>
		/// Remains null until DeSerialize runs.
		/// </summary>
		public TALNEVEX.MentorRelationOpRes oRes;
		public override uint GetRpcType()
		{
			return 10644u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MentorRelationOpArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<MentorRelationOpRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_MentorRelationOp.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_MentorRelationOp.OnTimeout(oArg);
		}
	}
}
