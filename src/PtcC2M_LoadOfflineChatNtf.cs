/*
 * Outgoing request to load offline chat: Data, a LoadOffLineChatNtf created at construction, is
 * written by Serialize with protobuf-net. DeSerialize swaps in a freshly decoded object, and
 * Process always throws an Exception instead of handling it.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcC2M_LoadOfflineChatNtf : Protocol
	{		
		public LoadOffLineChatNtf Data= new LoadOffLineChatNtf();
		
		public PtcC2M_LoadOfflineChatNtf()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 26622;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<LoadOffLineChatNtf>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<LoadOffLineChatNtf>(stream);
		}
		
		override public void Process()
		{
			throw new Exception("Send only protocol can not call process");	
		}
	}
}
