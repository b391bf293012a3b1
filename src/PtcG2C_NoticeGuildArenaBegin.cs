/*
 * Guild arena begin notice: protobuf-net fills Data from the stream in DeSerialize. Process
 * forwards the whole message so the handler can copy Data.isstart into the guild arena document.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_NoticeGuildArenaBegin : Protocol
	{		
		public NoticeGuildArenaBegin Data = new NoticeGuildArenaBegin();
		
		public PtcG2C_NoticeGuildArenaBegin()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 11695;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<NoticeGuildArenaBegin>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<NoticeGuildArenaBegin>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_NoticeGuildArenaBegin.Process(this);
		}
	}
}
