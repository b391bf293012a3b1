/*
 * Sends a QueryRankListLuaArg and decodes a QueryRankListLuaRes, handing both to
 * Process_RpcC2M_QueryRankListUseLua. On timeout only the argument is passed on.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_QueryRankListUseLua : Rpc
	{
		public QueryRankListLuaArg oArg = new QueryRankListLuaArg();

		/// <summary>
		/// Null until DeSerialize assigns the decoded reply, and left null if the call times out.
		/// </summary>
		public QueryRankListLuaRes oRes = null;

		public override uint GetRpcType()
		{
			return 64301u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<QueryRankListLuaArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<QueryRankListLuaRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_QueryRankListUseLua.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_QueryRankListUseLua.OnTimeout(this.oArg);
		}
	}
}
