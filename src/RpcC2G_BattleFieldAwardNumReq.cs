/*
 * Request and reply pair for the battle-field award count. oArg is written out with protobuf-net,
 * DeSerialize fills oRes from the reply, and Process forwards both to the matching handler, while
 * OnTimeout forwards only oArg.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_BattleFieldAwardNumReq : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_BattleFieldAwardNumReq()
			: base()
		{
		}

		public TALNEVEX.BattleFieldAwardNumArg oArg = new TALNEVEX.BattleFieldAwardNumArg();

		/// <summary>
		/// Stays null until DeSerialize assigns the decoded reply.
		/// </summary>
		public TALNEVEX.BattleFieldAwardNumRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0xe723;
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
			oRes = Serializer.Deserialize<TALNEVEX.BattleFieldAwardNumRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			// base.Process runs before the handler reads oRes.
			base.Process();
			Process_RpcC2G_BattleFieldAwardNumReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BattleFieldAwardNumReq.OnTimeout(oArg);
		}
	}
}
/* GEN END */
