/*
 * Wraps the check role before pay call. Serialize encodes oArg and DeSerialize replaces oRes with
 * the decoded reply. Process runs base.Process, then passes oArg and oRes to
 * Process_RpcC2M_CheckRoleBeforePay.OnReply, while OnTimeout passes on only oArg.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_CheckRoleBeforePay : Rpc
	{
		/// <summary>
		/// Unassigned, and so null, until DeSerialize runs.
		/// </summary>
		public TALNEVEX.CheckRoleBeforePayRes oRes;
		public TALNEVEX.CheckRoleBeforePayArg oArg = new TALNEVEX.CheckRoleBeforePayArg();

		public override uint GetRpcType()
		{
			return 56255u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CheckRoleBeforePayArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.CheckRoleBeforePayRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_CheckRoleBeforePay.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CheckRoleBeforePay.OnTimeout(this.oArg);
		}
	}
}
