/*
 * Pairs the marriage privilege request with its reply. Both are protobuf-net encoded, and results
 * and timeouts go to Process_RpcC2M_GetMarriagePrivilege.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2M_GetMarriagePrivilege : Rpc
	{
		public GetMarriagePrivilegeArg oArg = new GetMarriagePrivilegeArg();
		/// <summary>
		/// Null until a reply is deserialized; the handler shows ERR_FAILED in that case.
		/// </summary>
		public GetMarriagePrivilegeRes oRes;

		public override uint GetRpcType(){return 0xFF99;//65433;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<GetMarriagePrivilegeArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetMarriagePrivilegeRes>(stream);
		}

		public override void Process()
		{
			// The base Rpc step runs before the handler inspects the reply.
			base.Process();
			Process_RpcC2M_GetMarriagePrivilege.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetMarriagePrivilege.OnTimeout(oArg);
		}
	}
}
