/*
 * Server-to-client message whose NotifyPsychicSuitData payload is read by DeSerialize and then
 * passed, through Process, to Process_PtcG2C_NotifyPsychicSuit.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	GameServer通知超能装备信息	客户端		下发给客户端
	class PtcG2C_NotifyPsychicSuit : Protocol
	{
		public NotifyPsychicSuitData Data = new NotifyPsychicSuitData();
		
		public PtcG2C_NotifyPsychicSuit() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			// Constant message type id; every class in this set returns a different value.
			return 27391u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NotifyPsychicSuitData>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<NotifyPsychicSuitData>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_NotifyPsychicSuit.Process(this);
		}
	}

	class Process_PtcG2C_NotifyPsychicSuit
	{
		public static void Process(PtcG2C_NotifyPsychicSuit roPtc)
		{
			
		}
	}
}
