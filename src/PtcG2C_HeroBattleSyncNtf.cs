/*
 * Receives a HeroBattleSyncData notification. After DeSerialize replaces Data, Process hands it
 * through Process_PtcG2C_HeroBattleSyncNtf to XHeroBattleDocument.SetHeroBattleProgressData.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_HeroBattleSyncNtf
	{
		public static void Process(PtcG2C_HeroBattleSyncNtf roPtc)
		{
            XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID).SetHeroBattleProgressData(roPtc.Data);
		}
	}
	internal class PtcG2C_HeroBattleSyncNtf : Protocol
	{
		public TALNEVEX.HeroBattleSyncData Data = new TALNEVEX.HeroBattleSyncData();
		/// <summary>
		/// Type number for this message; each protocol class in these files returns a different
		/// one.
		/// </summary>
		public override uint GetProtoType(){return 33024u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.HeroBattleSyncData>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Data is reassigned to the newly decoded instance, so anything still holding the
			// previous Data object keeps the old values.
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HeroBattleSyncData>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_HeroBattleSyncNtf.Process(this);
		}
	}
}
