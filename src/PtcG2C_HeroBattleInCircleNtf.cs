/*
 * Receives a HeroBattleInCircle notification. DeSerialize decodes the protobuf payload into Data,
 * and Process forwards it through the static handler to
 * XHeroBattleDocument.SetHeroBattleInCircleData.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_HeroBattleInCircleNtf
	{
		public static void Process(PtcG2C_HeroBattleInCircleNtf roPtc)
		{
            // The document is looked up by its uuID on every message and gets the same object that
            // Data holds.
            XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID).SetHeroBattleInCircleData(roPtc.Data);
		}
	}
	internal class PtcG2C_HeroBattleInCircleNtf : Protocol
	{
		public TALNEVEX.HeroBattleInCircle Data = new TALNEVEX.HeroBattleInCircle();
		public override uint GetProtoType(){return 40409u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.HeroBattleInCircle>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HeroBattleInCircle>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_HeroBattleInCircleNtf.Process(this);
		}
	}
}
