/*
 * Clears the league document's team matching state when the server sends the stop match notice,
 * type 53912, without reading the message body.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_LeagueBattleStopMatchNtf : Protocol
	{
		public TALNEVEX.LeagueBattleStopMatchNtf Data = new TALNEVEX.LeagueBattleStopMatchNtf();
		public override uint GetProtoType()
		{
			return 53912u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.LeagueBattleStopMatchNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_LeagueBattleStopMatchNtf.Process(this);
		}
	}
	class Process_PtcM2C_LeagueBattleStopMatchNtf
	{
		public static void Process(PtcM2C_LeagueBattleStopMatchNtf roPtc)
		{
			// This mirrors the start match handler, which passes true; a stop that arrives without
			// a prior start still just sets false.
			XDocuments.GetSpecificDocument<XFreeTeamVersusLeagueDocument>(XFreeTeamVersusLeagueDocument.uuID).SetTeamMatchState(false);
		}
	}
}
