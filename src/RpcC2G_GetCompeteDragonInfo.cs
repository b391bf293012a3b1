/*
 * Request and reply wrapper for compete-dragon info and reward fetches. The opArg set in oArg is
 * serialized outward, and the reply handler reads it again to tell the two operations apart after
 * DeSerialize fills oRes.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_GetCompeteDragonInfo : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_GetCompeteDragonInfo()
			: base()
		{
		}

		public TALNEVEX.GetCompeteDragonInfoArg oArg = new TALNEVEX.GetCompeteDragonInfoArg();

		/// <summary>
		/// Holds null until a reply is decoded into it.
		/// </summary>
		public TALNEVEX.GetCompeteDragonInfoRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0xff52;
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
			oRes = Serializer.Deserialize<TALNEVEX.GetCompeteDragonInfoRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			// Base processing comes before the handler, which reads both oArg and oRes.
			base.Process();
			Process_RpcC2G_GetCompeteDragonInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetCompeteDragonInfo.OnTimeout(oArg);
		}
	}
}
/* GEN END */
