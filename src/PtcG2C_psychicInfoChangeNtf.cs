/*
 * Server-to-client message with a psychicInfoChangeData payload, decoded by DeSerialize and handed
 * through Process to Process_PtcG2C_psychicInfoChangeNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	GameServer通知超能信息变化	客户端		下发给客户端
	class PtcG2C_psychicInfoChangeNtf : Protocol
	{
		/// <summary>
		/// Initialized so Serialize has a payload to write even before any data is set; DeSerialize
		/// swaps in the decoded instance.
		/// </summary>
		public psychicInfoChangeData Data = new psychicInfoChangeData();
		
		public PtcG2C_psychicInfoChangeNtf() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			return 53037u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<psychicInfoChangeData>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<psychicInfoChangeData>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_psychicInfoChangeNtf.Process(this);
		}
	}

	class Process_PtcG2C_psychicInfoChangeNtf
	{
		public static void Process(PtcG2C_psychicInfoChangeNtf roPtc)
		{
			
		}
	}
}
