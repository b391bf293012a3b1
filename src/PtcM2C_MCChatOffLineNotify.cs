/*
 * Offline chat notice: DeSerialize fills Data with a ChatOfflineNotify decoded by protobuf-net.
 * Process then hands the whole message to the handler, which passes it on to the chat document.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcM2C_MCChatOffLineNotify : Protocol
	{		
		public ChatOfflineNotify Data= new ChatOfflineNotify();
		
		public PtcM2C_MCChatOffLineNotify()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 35008;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<ChatOfflineNotify>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<ChatOfflineNotify>(stream);
		}
		
		override public void Process()
		{
			Process_PtcM2C_MCChatOffLineNotify.Process(this);
		}
	}
}
