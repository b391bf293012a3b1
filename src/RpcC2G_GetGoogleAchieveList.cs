/*
 * Request and reply wrapper for the achievement id list. Serialize writes oArg with protobuf-net
 * and DeSerialize stores the GetGoogleAchieveListRes in oRes. Process forwards both to the reply
 * handler after base.Process, and OnTimeout forwards only oArg.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_GetGoogleAchieveList:Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_GetGoogleAchieveList():base()
		{
		}

		public TALNEVEX.GetGoogleAchieveListArg oArg = new TALNEVEX.GetGoogleAchieveListArg();

		/// <summary>
		/// Holds null until DeSerialize assigns a decoded reply.
		/// </summary>
		public TALNEVEX.GetGoogleAchieveListRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x7fed;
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
			oRes = Serializer.Deserialize<TALNEVEX.GetGoogleAchieveListRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetGoogleAchieveList.OnReply(oArg, oRes);
		}

		/// <summary>
		/// args is ignored, and the timeout handler gets the request object instead.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetGoogleAchieveList.OnTimeout(oArg);
		}
	}
}
/* GEN END */
