/*
 * A team change notification. The TeamChanged payload is decoded and passed to
 * XTeamDocument.OnTeamInfoChanged.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_TeamChangeM2CNtf : Protocol
	{
		public PtcM2C_TeamChangeM2CNtf()
		{
		}

		public override uint GetProtoType()
		{
            return 53586;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<TeamChanged>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<TeamChanged>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_TeamChangeM2CNtf.Process(this);
		}

		public TeamChanged Data = new TeamChanged();
	}

	class Process_PtcM2C_TeamChangeM2CNtf
	{
		public static void Process(PtcM2C_TeamChangeM2CNtf roPtc)
		{
            // Full team data takes a separate path, through PtcM2C_TeamFullDataM2CNtf to
            // OnTeamFullDataNotify.
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnTeamInfoChanged(roPtc.Data);
		}
	}
}
