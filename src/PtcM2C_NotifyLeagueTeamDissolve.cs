/*
 * Forwards the league team dissolve notice, type 11033, to the free team versus league document.
 * It hands over the whole protocol object so the document can read the deserialized Data.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_NotifyLeagueTeamDissolve : Protocol
	{
		public TALNEVEX.NotifyLeagueTeamDissolve Data = new TALNEVEX.NotifyLeagueTeamDissolve();
		public override uint GetProtoType()
		{
			return 11033u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NotifyLeagueTeamDissolve>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_NotifyLeagueTeamDissolve.Process(this);
		}
	}
	class Process_PtcM2C_NotifyLeagueTeamDissolve
	{
		public static void Process(PtcM2C_NotifyLeagueTeamDissolve roPtc)
		{
			// The handler makes no checks of its own; any reaction to the dissolved team is left
			// to OnTeamLeagueDissolveNtf.
			XDocuments.GetSpecificDocument<XFreeTeamVersusLeagueDocument>(XFreeTeamVersusLeagueDocument.uuID).OnTeamLeagueDissolveNtf(roPtc);
		}
	}
}
