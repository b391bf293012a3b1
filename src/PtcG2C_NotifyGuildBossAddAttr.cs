/*
 * Guild boss attribute notice: Data is an AddAttrCount decoded by protobuf-net in DeSerialize.
 * Process forwards it so the handler can pass Data.count to the guild dragon document.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_NotifyGuildBossAddAttr : Protocol
	{		
		public AddAttrCount Data= new AddAttrCount();
		
		public PtcG2C_NotifyGuildBossAddAttr()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 42027;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<AddAttrCount>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<AddAttrCount>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_NotifyGuildBossAddAttr.Process(this);
		}
	}
}
