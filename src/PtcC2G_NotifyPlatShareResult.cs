/*
 * Holds a share-result payload that the client writes with protobuf and sends. Data can also be
 * read back from a stream, but calling Process on this protocol always throws, so it must never be
 * dispatched as an incoming message.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	//protocol_no:8480
	class PtcC2G_NotifyPlatShareResult : Protocol 
	{
		//public field
		public TALNEVEX.NotifyPlatShareResultArg Data = new TALNEVEX.NotifyPlatShareResultArg();
	
		//public method
		public PtcC2G_NotifyPlatShareResult()
		{
		}
	
		override public uint GetProtoType()
		{
			return 8480;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<TALNEVEX.NotifyPlatShareResultArg>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with the newly deserialized object instead of filling the existing
			// one.
			Data = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.NotifyPlatShareResultArg>(stream);
		}
		
		override public void Process()
		{
			throw new System.Exception("Send only protocol can not call process");
		}
	};
}
