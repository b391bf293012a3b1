/*
 * Request and reply wrapper for beginning account unregistration. oArg goes out through
 * protobuf-net, the BeginUnregistrationRes is decoded into oRes, and Process passes both to the
 * handler, which may quit the application on success.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2M_BeginUnregistration : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2M_BeginUnregistration()
			: base()
		{
		}

		public TALNEVEX.BeginUnregistrationArg oArg = new TALNEVEX.BeginUnregistrationArg();

		/// <summary>
		/// Holds null until DeSerialize assigns the reply.
		/// </summary>
		public TALNEVEX.BeginUnregistrationRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x58ed;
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
			oRes = Serializer.Deserialize<TALNEVEX.BeginUnregistrationRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			base.Process();
			Process_RpcC2M_BeginUnregistration.OnReply(oArg, oRes);
		}

		/// <summary>
		/// args is ignored, and the handler is given the original request.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_BeginUnregistration.OnTimeout(oArg);
		}
	}
}
/* GEN END */
