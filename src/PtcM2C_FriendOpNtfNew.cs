/*
 * Friend operation notice whose FriendOpNotify payload DeSerialize decodes into Data. Process
 * forwards the whole message, not only Data, to the friends document through its handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcM2C_FriendOpNtfNew : Protocol
	{		
		public FriendOpNotify Data= new FriendOpNotify();
		
		public PtcM2C_FriendOpNtfNew()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 22609;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<FriendOpNotify>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<FriendOpNotify>(stream);
		}
		
		override public void Process()
		{
			Process_PtcM2C_FriendOpNtfNew.Process(this);
		}
	}
}
