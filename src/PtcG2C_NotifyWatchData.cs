/*
 * Live watch data notice: DeSerialize decodes a OneLiveRecordInfo into Data with protobuf-net.
 * Process forwards this message to the handler, which gives Data to the spectate scene document.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_NotifyWatchData : Protocol
	{		
		public OneLiveRecordInfo Data= new OneLiveRecordInfo();
		
		public PtcG2C_NotifyWatchData()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 16154;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<OneLiveRecordInfo>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<OneLiveRecordInfo>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_NotifyWatchData.Process(this);
		}
	}
}
