/*
 * Request and reply wrapper for listing goal awards. Serialize writes oArg, DeSerialize decodes
 * the GoalAwardsGetList_M2C into oRes, and Process passes both to Process_RpcC2M_GoalAwardsGetList
 * after base.Process.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2M_GoalAwardsGetList : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2M_GoalAwardsGetList()
			: base()
		{
		}

		public TALNEVEX.GoalAwardsGetList_C2M oArg = new TALNEVEX.GoalAwardsGetList_C2M();

		/// <summary>
		/// Null until DeSerialize stores the reply.
		/// </summary>
		public TALNEVEX.GoalAwardsGetList_M2C oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x8f56;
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
			oRes = Serializer.Deserialize<TALNEVEX.GoalAwardsGetList_M2C>(stream);
/*}}*/
		}


		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GoalAwardsGetList.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The args parameter is unused, and only oArg reaches the timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GoalAwardsGetList.OnTimeout(oArg);
		}
	}
}
/* GEN END */
