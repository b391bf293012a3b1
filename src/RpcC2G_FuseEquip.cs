/*
 * Sends a FuseEquipArg and, once the FuseEquipRes reply is deserialized into oRes, passes it to
 * the equipment fusion document's OnGetEquipFuseInfo. No result is checked here, so that handler
 * sees failing results as well as successful ones, and a timeout does nothing.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2G_FuseEquip:Rpc
	{
		public TALNEVEX.FuseEquipRes oRes = null;
		public TALNEVEX.FuseEquipArg oArg = new TALNEVEX.FuseEquipArg();
		public RpcC2G_FuseEquip()
		{}
		public override uint GetRpcType()
		{
			return 56006u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.FuseEquipRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_FuseEquip.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_FuseEquip.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_FuseEquip 
	{
		public static void OnReply(TALNEVEX.FuseEquipArg oArg, TALNEVEX.FuseEquipRes oRes)
		{
			EquipFusionDocument.Doc.OnGetEquipFuseInfo(oRes);
		}
		public static void OnTimeout(TALNEVEX.FuseEquipArg oArg)
		{

		}
    }
}
