/*
 * Chat request: Serialize writes the ChatArg in oArg, and DeSerialize decodes a ChatRes into oRes.
 * Process calls base.Process before Process_RpcC2M_chat.OnReply, and OnTimeout forwards oArg to
 * Process_RpcC2M_chat.OnTimeout.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_chat : Rpc
	{		
		public ChatRes oRes;
		public ChatArg oArg= new ChatArg();
		
		public RpcC2M_chat()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 56705;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<ChatArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<ChatRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_chat.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_chat.OnTimeout(oArg);
		}
		
	}
}
