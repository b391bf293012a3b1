/*
 * Blacklist-add request: Serialize writes oArg with protobuf-net, and DeSerialize stores the
 * decoded AddBlackListRes in oRes. Process calls base.Process before handing both to the reply
 * handler, and OnTimeout ignores its argument and passes oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_AddBlackListNew : Rpc
	{		
		public AddBlackListRes oRes;
		public AddBlackListArg oArg= new AddBlackListArg();
		
		public RpcC2M_AddBlackListNew()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 265;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<AddBlackListArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<AddBlackListRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_AddBlackListNew.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_AddBlackListNew.OnTimeout(oArg);
		}
		
	}
}
