/*
 * Forwards the league team creation notice, type 22343, to the free team versus league document.
 * It passes the whole protocol object, so the document reads its Data.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_NotifyLeagueTeamCreate : Protocol
	{
		public TALNEVEX.NotifyLeagueTeamCreate Data = new TALNEVEX.NotifyLeagueTeamCreate();
		public override uint GetProtoType()
		{
			return 22343u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NotifyLeagueTeamCreate>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_NotifyLeagueTeamCreate.Process(this);
		}
	}
	class Process_PtcM2C_NotifyLeagueTeamCreate
	{
		public static void Process(PtcM2C_NotifyLeagueTeamCreate roPtc)
		{
			// The document is looked up by uuID here, while the season info handler reaches the
			// same document type through its static Doc property.
			XDocuments.GetSpecificDocument<XFreeTeamVersusLeagueDocument>(XFreeTeamVersusLeagueDocument.uuID).OnTeamLeagueCreateNtf(roPtc);
		}
	}
}
