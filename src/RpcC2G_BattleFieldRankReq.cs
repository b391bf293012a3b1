/*
 * Request and reply wrapper for the battle-field rank query. Serialize writes oArg with
 * protobuf-net, DeSerialize stores the decoded BattleFieldRankRes in oRes, and Process passes both
 * to Process_RpcC2G_BattleFieldRankReq.OnReply.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_BattleFieldRankReq : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_BattleFieldRankReq()
			: base()
		{
		}

		public TALNEVEX.BattleFieldRankArg oArg = new TALNEVEX.BattleFieldRankArg();

		/// <summary>
		/// Null until a reply has been deserialized into it.
		/// </summary>
		public TALNEVEX.BattleFieldRankRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x131d;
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
			oRes = Serializer.Deserialize<TALNEVEX.BattleFieldRankRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			// The base step runs first, and then the handler sees the request together with its
			// reply.
			base.Process();
			Process_RpcC2G_BattleFieldRankReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BattleFieldRankReq.OnTimeout(oArg);
		}
	}
}
/* GEN END */
