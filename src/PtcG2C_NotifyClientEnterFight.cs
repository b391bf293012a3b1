/*
 * Enemy enter-fight notice holding a NotifyEnemyEnterFight payload. After DeSerialize replaces
 * Data from the stream, Process calls the handler that sets the enemy's IsServerFighting flag and
 * may fire an AI event.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_NotifyClientEnterFight : Protocol
	{		
		public NotifyEnemyEnterFight Data= new NotifyEnemyEnterFight();
		
		public PtcG2C_NotifyClientEnterFight()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 65191;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<NotifyEnemyEnterFight>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<NotifyEnemyEnterFight>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_NotifyClientEnterFight.Process(this);
		}
	}
}
