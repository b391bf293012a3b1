/*
 * Request/reply pair. Serialize writes oArg, and DeSerialize assigns the decoded reply to oRes.
 * Process runs base.Process first and then passes both to
 * Process_RpcC2M_GetGuildDonateInfo.OnReply, and OnTimeout forwards oArg to the matching timeout
 * handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// Server side RPC
	/// </summary>
	internal class RpcC2M_GetGuildDonateInfo : Rpc
	{
		public GetGuildDonateInfoArg oArg = new GetGuildDonateInfoArg();
		/// <summary>
		/// Stays null until DeSerialize assigns it. OnReply checks for null and shows ERR_FAILED in
		/// that case.
		/// </summary>
		public GetGuildDonateInfoRes oRes = null;

		public RpcC2M_GetGuildDonateInfo()
		{
			}

		public override uint GetRpcType()
		{
			return 14656u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<GetGuildDonateInfoArg>(stream, oArg);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    oRes = ProtoBuf.Serializer.Deserialize<GetGuildDonateInfoRes>(stream);

  		}

		public override void Process()
		{
	        base.Process();
		      Process_RpcC2M_GetGuildDonateInfo.OnReply(oArg, oRes); 
   		}


		/// <summary>
		/// RPc: 超时
		/// </summary>
		/// <param name="args">传入的参数包</param>
		public override void OnTimeout(object args)
		{
           	    // The args parameter is ignored, and the stored oArg is passed instead.
           	    Process_RpcC2M_GetGuildDonateInfo.OnTimeout(oArg);
  		}
	}
}
