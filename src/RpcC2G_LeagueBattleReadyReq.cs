/*
 * Sends a LeagueBattleReadyReqArg and decodes a LeagueBattleReadyReqRes. Process runs the base
 * step first, then calls Process_RpcC2G_LeagueBattleReadyReq.OnReply with both messages.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_LeagueBattleReadyReq : Rpc
	{
		public LeagueBattleReadyReqArg oArg = new LeagueBattleReadyReqArg();

		public LeagueBattleReadyReqRes oRes = null;

		public override uint GetRpcType()
		{
			return 40283u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleReadyReqArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<LeagueBattleReadyReqRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_LeagueBattleReadyReq.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// No reply exists on timeout, so the handler gets only the request that was sent.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_LeagueBattleReadyReq.OnTimeout(this.oArg);
		}
	}
}
