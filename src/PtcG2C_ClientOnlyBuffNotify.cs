/*
 * Carries a BuffList for client-only buffs. DeSerialize swaps in the protobuf-decoded list, and
 * Process passes this message to the handler, which fires one buff-add event per entry.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_ClientOnlyBuffNotify : Protocol
	{		
		public BuffList Data= new BuffList();
		
		public PtcG2C_ClientOnlyBuffNotify()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 35149;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<BuffList>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<BuffList>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_ClientOnlyBuffNotify.Process(this);
		}
	}
}
