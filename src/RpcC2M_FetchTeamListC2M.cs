/*
 * Sends a FetchTeamListArg and decodes a FetchTeamListRes for Process_RpcC2M_FetchTeamListC2M; the
 * fields are declared at the end of the class.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_FetchTeamListC2M : Rpc
	{
		public RpcC2M_FetchTeamListC2M()
		{
		}

		public override uint GetRpcType()
		{
			return 49312;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FetchTeamListArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<FetchTeamListRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_FetchTeamListC2M.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_FetchTeamListC2M.OnTimeout(oArg);
		}

		/// <summary>
		/// Field initializers run before the constructor body wherever the fields are declared, so
		/// oArg exists before any method is called.
		/// </summary>
		public FetchTeamListArg oArg = new FetchTeamListArg();
		public FetchTeamListRes oRes = null;
	}
}
