/*
 * Request and reply wrapper for claiming a goal award. protobuf-net serializes oArg and decodes
 * the reply into oRes, and Process gives both to the handler, which reads goalAwardsID back from
 * oArg on success.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2M_GoalAwardsGetAwards : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2M_GoalAwardsGetAwards()
			: base()
		{
		}

		public TALNEVEX.GoalAwardsGetAwards_C2M oArg = new TALNEVEX.GoalAwardsGetAwards_C2M();

		/// <summary>
		/// Null until the reply is decoded.
		/// </summary>
		public TALNEVEX.GoalAwardsGetAwards_M2C oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x1379;
		}
		/*}}*/

		public override void Serialize(System.IO.MemoryStream stream)
		{
			/*{{AUTO*/
			Serializer.Serialize(stream, oArg);
			/*}}*/
		}

        /*RpcResClass::Deserialize*/
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
/*{{AUTO*/
			oRes = Serializer.Deserialize<TALNEVEX.GoalAwardsGetAwards_M2C>(stream);
/*}}*/
		}


		public override void Process()
		{
			base.Process();
			// The handler needs oArg as well as oRes, because the goal id comes from the request.
			Process_RpcC2M_GoalAwardsGetAwards.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GoalAwardsGetAwards.OnTimeout(oArg);
		}
	}
}
/* GEN END */
