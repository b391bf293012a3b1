/*
 * Outgoing friend query report: Data starts as an empty FriendQueryReportNew and is written with
 * protobuf-net by Serialize. DeSerialize replaces it with a decoded copy, and Process always
 * throws an Exception stating the message is send-only.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcC2M_FriendQueryReportNew : Protocol
	{		
		public FriendQueryReportNew Data= new FriendQueryReportNew();
		
		public PtcC2M_FriendQueryReportNew()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 15079;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<FriendQueryReportNew>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<FriendQueryReportNew>(stream);
		}
		
		override public void Process()
		{
			throw new Exception("Send only protocol can not call process");	
		}
	}
}
