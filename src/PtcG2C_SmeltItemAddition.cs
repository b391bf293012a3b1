/*
 * Server-to-client message holding SmeltitemAdditionData; Serialize and DeSerialize write and read
 * that single payload with protobuf-net, and Process calls
 * Process_PtcG2C_SmeltItemAddition.Process with this instance.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	熔炼所需道具说明	客户端		下发给客户端
	class PtcG2C_SmeltItemAddition : Protocol
	{
		public SmeltitemAdditionData Data = new SmeltitemAdditionData();
		
		public PtcG2C_SmeltItemAddition() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			return 62948u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			// Writes only Data; nothing else in the class goes into the stream.
			Serializer.Serialize<SmeltitemAdditionData>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<SmeltitemAdditionData>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_SmeltItemAddition.Process(this);
		}
	}

	class Process_PtcG2C_SmeltItemAddition
	{
		public static void Process(PtcG2C_SmeltItemAddition roPtc)
		{
			
		}
	}
}
