/*
 * Request and reply wrapper for verifying a payment. oArg is written with protobuf-net, and the
 * reply is decoded into oRes. Process forwards both to the handler, and OnTimeout leads to the pay
 * information being resent.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2M_PayVerify : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2M_PayVerify()
			: base()
		{
		}

		public TALNEVEX.PayVerifyArg oArg = new TALNEVEX.PayVerifyArg();

		/// <summary>
		/// Null until a reply has been deserialized.
		/// </summary>
		public TALNEVEX.PayVerifyRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0xde1d;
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
			oRes = Serializer.Deserialize<TALNEVEX.PayVerifyRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			base.Process();
			Process_RpcC2M_PayVerify.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			// This timeout path resends the pay information rather than dropping the request.
			Process_RpcC2M_PayVerify.OnTimeout(oArg);
		}
	}
}
/* GEN END */
