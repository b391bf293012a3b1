/*
 * Request object for the marriage relation. protobuf-net writes oArg and reads the reply into
 * oRes. Process runs the base logic first, then hands the pair to the reply handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_GetMarriageRelation : Rpc
	{
		/// <summary>
		/// Remains null without a decoded reply, a case the reply handler turns into a failure tip.
		/// </summary>
		public TALNEVEX.GetMarriageRelationRes oRes;
		public TALNEVEX.GetMarriageRelationArg oArg = new TALNEVEX.GetMarriageRelationArg();

		public override uint GetRpcType()
		{
			return 13460u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetMarriageRelationArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetMarriageRelationRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetMarriageRelation.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetMarriageRelation.OnTimeout(oArg);
		}
	}
}
