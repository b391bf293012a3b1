/*
 * Passes the league battle season info notice, type 42828, to the league document's season info
 * handler once protobuf has deserialized it.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	class PtcM2C_UpdateLeagueBattleSeasonInfo : Protocol
	{
		public TALNEVEX.UpdateLeagueBattleSeasonInfo Data = new TALNEVEX.UpdateLeagueBattleSeasonInfo();
		public override uint GetProtoType()
		{
			return 42828u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.UpdateLeagueBattleSeasonInfo>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_UpdateLeagueBattleSeasonInfo.Process(this);
		}
	}
	class Process_PtcM2C_UpdateLeagueBattleSeasonInfo
	{
		public static void Process(PtcM2C_UpdateLeagueBattleSeasonInfo roPtc)
		{
			// This uses the document's static Doc property instead of a uuID lookup and sends the
			// whole protocol object rather than only its Data.
			XFreeTeamVersusLeagueDocument.Doc.OnGetLeagueSeasonInfo(roPtc);
		}
	}
}
