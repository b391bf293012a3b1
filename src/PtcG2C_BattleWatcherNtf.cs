/*
 * Wraps the battle watcher notification. DeSerialize replaces Data with a BattleWatcherNtf decoded
 * by protobuf-net, and Process hands this instance to its handler, which reads that Data, so
 * decoding must come first.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_BattleWatcherNtf : Protocol
	{		
		public BattleWatcherNtf Data= new BattleWatcherNtf();
		
		public PtcG2C_BattleWatcherNtf()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 54652;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<BattleWatcherNtf>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<BattleWatcherNtf>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_BattleWatcherNtf.Process(this);
		}
	}
}
