/*
 * Server-to-client message with a ProfessionChallengeDamageData payload: DeSerialize decodes the
 * stream into Data, and Process forwards the message to the static handler below.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	GameServer通知 对应职业挑战的伤害信息 客户端		下发给客户端
	class PtcG2C_ProfessionChallengeDamageNtf : Protocol
	{
		public ProfessionChallengeDamageData Data = new ProfessionChallengeDamageData();
		
		public PtcG2C_ProfessionChallengeDamageNtf() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			return 61067u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ProfessionChallengeDamageData>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			// Assigns a new object instead of filling the existing one, so references kept to the
			// old Data do not see the decoded values.
			Data = Serializer.Deserialize<ProfessionChallengeDamageData>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_ProfessionChallengeDamageNtf.Process(this);
		}
	}

	class Process_PtcG2C_ProfessionChallengeDamageNtf
	{
		public static void Process(PtcG2C_ProfessionChallengeDamageNtf roPtc)
		{
			
		}
	}
}
