/*
 * Receives a hero-battle overtime notification and starts the added time in XHeroBattleDocument,
 * using the millisecond field of the decoded HeroBattleOverTimeData.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_HeroBattleOverTime
	{
		public static void Process(PtcG2C_HeroBattleOverTime roPtc)
		{
            // The value is narrowed with an (int) cast. Under C#'s default unchecked arithmetic, a
            // wider source value above 2147483647 would wrap rather than throw.
            XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID).StartHeroBattleAddTime((int)roPtc.Data.millisecond);
		}
	}
	internal class PtcG2C_HeroBattleOverTime : Protocol
	{
		public TALNEVEX.HeroBattleOverTimeData Data = new TALNEVEX.HeroBattleOverTimeData();
		public override uint GetProtoType(){return 2950u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.HeroBattleOverTimeData>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HeroBattleOverTimeData>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_HeroBattleOverTime.Process(this);
		}
	}
}
