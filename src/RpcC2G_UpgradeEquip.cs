/*
 * Request and reply wrapper for upgrading equipment. oArg is serialized with protobuf-net, oRes
 * receives the decoded UpgradeEquipRes, and Process forwards both to the handler, which passes
 * them on to the level-up dialog.
 */
using ProtoBuf;
using System.IO;
using TALNEVEX;

/* GEN BEGIN */
namespace XMainClient
{
	class RpcC2G_UpgradeEquip : Rpc
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public RpcC2G_UpgradeEquip()
			: base()
		{
		}

		public TALNEVEX.UpgradeEquipArg oArg = new TALNEVEX.UpgradeEquipArg();
		/// <summary>
		/// Null until DeSerialize fills it.
		/// </summary>
		public TALNEVEX.UpgradeEquipRes oRes = null;
        
        /*{{AUTO*/
		public override uint GetRpcType()
		{
			return (uint)0x7ea8;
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
			oRes = Serializer.Deserialize<TALNEVEX.UpgradeEquipRes>(stream);
/*}}*/
		}


		public override void Process()
		{
			// Base processing happens first, and then the upgrade handler receives the request and
			// reply.
			base.Process();
			Process_RpcC2G_UpgradeEquip.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_UpgradeEquip.OnTimeout(oArg);
		}
	}
}
/* GEN END */
