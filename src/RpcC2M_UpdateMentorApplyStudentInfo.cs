/*
 * Carries one request and its reply: Serialize writes oArg as filled in before sending,
 * DeSerialize keeps the reply in oRes, and Process hands both to the reply handler, so oRes stays
 * null until DeSerialize has run.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_UpdateMentorApplyStudentInfo : Rpc
	{
		public TALNEVEX.UpdateMentorApplyStudentInfoArg oArg = new TALNEVEX.UpdateMentorApplyStudentInfoArg();
		public TALNEVEX.UpdateMentorApplyStudentInfoRes oRes;
		public override uint GetRpcType()
		{
			return 10645u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UpdateMentorApplyStudentInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
oRes = Serializer.Deserialize<UpdateMentorApplyStudentInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_UpdateMentorApplyStudentInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			// A timeout has no reply, so only oArg is handed on.
			Process_RpcC2M_UpdateMentorApplyStudentInfo.OnTimeout(oArg);
		}
	}
}
