/*
 * A full team data notification. The TeamFullDataNtf payload is decoded and handed to
 * XTeamDocument.OnTeamFullDataNotify.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_TeamFullDataM2CNtf : Protocol
	{
		public PtcM2C_TeamFullDataM2CNtf()
		{
		}

		public override uint GetProtoType()
		{
            return 39119;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<TeamFullDataNtf>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<TeamFullDataNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_TeamFullDataM2CNtf.Process(this);
		}

		public TeamFullDataNtf Data = new TeamFullDataNtf();
	}

	class Process_PtcM2C_TeamFullDataM2CNtf
	{
		public static void Process(PtcM2C_TeamFullDataM2CNtf roPtc)
		{
            // Team change, leave and match state messages go to this same document, fetched by
            // XTeamDocument.uuID.
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnTeamFullDataNotify(roPtc.Data);
		}
	}
}
