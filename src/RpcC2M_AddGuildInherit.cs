/*
 * Request/reply pair. Serialize writes oArg, and DeSerialize assigns the decoded reply to oRes.
 * Process runs base.Process first and then passes both to Process_RpcC2M_AddGuildInherit.OnReply,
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
	internal class RpcC2M_AddGuildInherit : Rpc
	{
		public AddGuildInheritArg oArg = new AddGuildInheritArg();
		/// <summary>
		/// Stays null until DeSerialize assigns it. OnReply checks for null and shows ERR_FAILED in
		/// that case.
		/// </summary>
		public AddGuildInheritRes oRes = null;

		public RpcC2M_AddGuildInherit()
		{
			}

		public override uint GetRpcType()
		{
			return 15845u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<AddGuildInheritArg>(stream, oArg);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    oRes = ProtoBuf.Serializer.Deserialize<AddGuildInheritRes>(stream);

  		}

		public override void Process()
		{
	        base.Process();
		      Process_RpcC2M_AddGuildInherit.OnReply(oArg, oRes); 
   		}


		/// <summary>
		/// RPc: 超时
		/// </summary>
		/// <param name="args">传入的参数包</param>
		public override void OnTimeout(object args)
		{
           	    // The args parameter is ignored, and the stored oArg is passed instead.
           	    Process_RpcC2M_AddGuildInherit.OnTimeout(oArg);
  		}
	}
}
