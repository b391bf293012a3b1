/*
 * Friend gift request: protobuf-net writes oArg in Serialize and decodes a FriendGiftOpRes into
 * oRes in DeSerialize. Process calls base.Process and then OnReply, and a timeout passes oArg, not
 * the args object, to the handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_FriendGiftOpNew : Rpc
	{		
		public FriendGiftOpRes oRes;
		public FriendGiftOpArg oArg= new FriendGiftOpArg();
		
		public RpcC2M_FriendGiftOpNew()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 35639;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<FriendGiftOpArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<FriendGiftOpRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_FriendGiftOpNew.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_FriendGiftOpNew.OnTimeout(oArg);
		}
		
	}
}
