/*
 * Request and reply wrapper for the role-against query, whose reply reuses the
 * BattleFieldRoleAgainst type of the matching notification. oArg goes out through protobuf-net,
 * DeSerialize fills oRes, and Process and OnTimeout forward to
 * Process_RpcC2G_BattleFieldRoleAgainstReq.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_BattleFieldRoleAgainstReq : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_BattleFieldRoleAgainstReq()
			: base()
		{
		}

		public TALNEVEX.BattleFieldRoleAgainstArg oArg = new TALNEVEX.BattleFieldRoleAgainstArg();

		/// <summary>
		/// Null until DeSerialize runs.
		/// </summary>
		public TALNEVEX.BattleFieldRoleAgainst oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x30bb;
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
			oRes = Serializer.Deserialize<TALNEVEX.BattleFieldRoleAgainst>(stream);
/*}}*/
		}


		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BattleFieldRoleAgainstReq.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The args parameter is unused, and the handler receives oArg instead.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BattleFieldRoleAgainstReq.OnTimeout(oArg);
		}
	}
}
/* GEN END */
