/*
 * Forge equipment request of RPC type 58244. The argument is serialized on send and the reply is
 * deserialized into oRes. Both then go to Process_RpcC2G_ForgeEquip.OnReply, and a timeout calls
 * its OnTimeout with the argument.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;



namespace XMainClient
{
	class RpcC2G_ForgeEquip : Rpc
	{
		public TALNEVEX.ForgeEquipArg oArg = new TALNEVEX.ForgeEquipArg();
		public TALNEVEX.ForgeEquipRes oRes;
		public override uint GetRpcType()
		{
			return 58244u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.ForgeEquipRes>(stream);
		}
		public override void Process()
		{
			base.Process();
 			Process_RpcC2G_ForgeEquip.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ForgeEquip.OnTimeout(oArg);
		}
	}
}
