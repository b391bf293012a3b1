/*
 * Request/reply pair. Serialize writes oArg, and DeSerialize assigns the decoded reply to oRes.
 * Process runs base.Process first and then passes both to Process_RpcC2G_QueryQQVipInfo.OnReply,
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
	internal class RpcC2G_QueryQQVipInfo : Rpc
	{
		public QueryQQVipInfoArg oArg = new QueryQQVipInfoArg();
		/// <summary>
		/// Starts as an empty instance, so OnReply gets a non-null object even if no reply was
		/// decoded.
		/// </summary>
		public QueryQQVipInfoRes oRes = new QueryQQVipInfoRes();

		public RpcC2G_QueryQQVipInfo()
		{
			}

		public override uint GetRpcType()
		{
			return 43943u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<QueryQQVipInfoArg>(stream, oArg);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    oRes = ProtoBuf.Serializer.Deserialize<QueryQQVipInfoRes>(stream);

  		}

		public override void Process()
		{
	        base.Process();
		      Process_RpcC2G_QueryQQVipInfo.OnReply(oArg, oRes); 
   		}


		/// <summary>
		/// RPc: 超时
		/// </summary>
		/// <param name="args">传入的参数包</param>
		public override void OnTimeout(object args)
		{
           	    // The args parameter is ignored, and the stored oArg is passed instead.
           	    Process_RpcC2G_QueryQQVipInfo.OnTimeout(oArg);
  		}
	}
}
