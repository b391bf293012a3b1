/*
 * Request/reply pair. Serialize writes oArg, and DeSerialize assigns the decoded reply to oRes.
 * Process runs base.Process first and then passes both to Process_RpcC2M_DonateMemberItem.OnReply,
 * and OnTimeout forwards oArg to the matching timeout handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// Server side RPC
	/// </summary>
	internal class RpcC2M_DonateMemberItem : Rpc
	{
		public DonateMemberItemArg oArg = new DonateMemberItemArg();
		/// <summary>
		/// Stays null until DeSerialize assigns it. OnReply checks for null and shows a failure tip
		/// in that case.
		/// </summary>
		public DonateMemberItemRes oRes = null;

		public RpcC2M_DonateMemberItem()
		{
			}

		public override uint GetRpcType()
		{
			return 4241u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<DonateMemberItemArg>(stream, oArg);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    oRes = ProtoBuf.Serializer.Deserialize<DonateMemberItemRes>(stream);

  		}

		public override void Process()
		{
	        base.Process();
		      Process_RpcC2M_DonateMemberItem.OnReply(oArg, oRes); 
   		}


		/// <summary>
		/// RPc: 超时
		/// </summary>
		/// <param name="args">传入的参数包</param>
		public override void OnTimeout(object args)
		{
           	    // The args parameter is ignored, and the stored oArg is passed instead.
           	    Process_RpcC2M_DonateMemberItem.OnTimeout(oArg);
  		}
	}
}
