/*
 * Defines the HeroBattleData notification wrapper PtcG2C_HeroBattleDataNtf. It decodes its payload
 * with protobuf-net and routes Process to the static Process_PtcG2C_HeroBattleDataNtf handler.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_HeroBattleDataNtf
	{
		public static void Process(PtcG2C_HeroBattleDataNtf roPtc)
		{
		}
	}
	internal class PtcG2C_HeroBattleDataNtf : Protocol
	{
		public TALNEVEX.HeroBattleData Data = new TALNEVEX.HeroBattleData();
		public override uint GetProtoType(){return 60769u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.HeroBattleData>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Data is replaced by the decoded object; before the first decode it holds an empty
			// HeroBattleData.
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HeroBattleData>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_HeroBattleDataNtf.Process(this);
		}
	}
}
