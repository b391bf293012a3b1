/*
 * The client side of the team operation RPC. oArg is serialized as a TeamOPArg and the reply is
 * decoded into oRes. Process hands both to Process_RpcC2M_TeamRequestC2M.OnReply after
 * base.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	// class to implement the rpc operation, normally here is few code
    class RpcC2M_TeamRequestC2M : Rpc
	{
		public RpcC2M_TeamRequestC2M()
		{
		}

		public override uint GetRpcType()
		{
            return 30954;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<TeamOPArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            oRes = Serializer.Deserialize<TeamOPRes>(stream);
		}

		public override void Process()
		{
            base.Process();
            Process_RpcC2M_TeamRequestC2M.OnReply(oArg, oRes);
		}

        public override void OnTimeout(object args)
		{
            Process_RpcC2M_TeamRequestC2M.OnTimeout(oArg);
		}

		public TeamOPArg oArg = new TeamOPArg();
		/// <summary>
		/// Starts as null; the reply handler's null branch shows a tip and still finishes a
		/// TEAM_QUERYCOUNT request.
		/// </summary>
		public TeamOPRes oRes = null;
	}
}
