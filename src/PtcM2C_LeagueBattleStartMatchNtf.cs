/*
 * Marks the free team versus league document as matching when the server sends the start match
 * notice, type 61870; the message body is ignored.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_LeagueBattleStartMatchNtf : Protocol
	{
		public TALNEVEX.LeagueBattleStartMatchNtf Data = new TALNEVEX.LeagueBattleStartMatchNtf();
		public override uint GetProtoType()
		{
			return 61870u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.LeagueBattleStartMatchNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_LeagueBattleStartMatchNtf.Process(this);
		}
	}
	class Process_PtcM2C_LeagueBattleStartMatchNtf
	{
		public static void Process(PtcM2C_LeagueBattleStartMatchNtf roPtc)
		{
			// This passes true, and the stop match notice passes false to the same setter, so the
			// two notices together drive the matching flag.
			XDocuments.GetSpecificDocument<XFreeTeamVersusLeagueDocument>(XFreeTeamVersusLeagueDocument.uuID).SetTeamMatchState(true);
		}
	}
}
