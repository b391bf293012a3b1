/*
 * Request and reply wrapper for fetching weekly-task info. oArg starts as an empty argument that
 * protobuf-net writes out, and the decoded reply lands in oRes before Process hands both to
 * Process_RpcC2G_GetWeeklyTaskInfo.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_GetWeeklyTaskInfo : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_GetWeeklyTaskInfo()
			: base()
		{
		}

		public TALNEVEX.GetWeeklyTaskInfoArg oArg = new TALNEVEX.GetWeeklyTaskInfoArg();

		/// <summary>
		/// Null until DeSerialize assigns it.
		/// </summary>
		public TALNEVEX.GetWeeklyTaskInfoRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0xaecb;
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
			oRes = Serializer.Deserialize<TALNEVEX.GetWeeklyTaskInfoRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			// Runs the base step before the reply handler checks the result.
			base.Process();
			Process_RpcC2G_GetWeeklyTaskInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetWeeklyTaskInfo.OnTimeout(oArg);
		}
	}
}
/* GEN END */
