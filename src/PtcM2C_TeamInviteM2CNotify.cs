/*
 * An incoming team invite. The TeamInvite payload is decoded, and Process passes it to
 * XTeamInviteDocument.OnInviteComing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_TeamInviteM2CNotify : Protocol
	{
		public PtcM2C_TeamInviteM2CNotify()
		{
		}

		public override uint GetProtoType()
		{
            return 1221;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<TeamInvite>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<TeamInvite>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_TeamInviteM2CNotify.Process(this);
		}

		public TeamInvite Data = new TeamInvite();
	}

	class Process_PtcM2C_TeamInviteM2CNotify
	{
		public static void Process(PtcM2C_TeamInviteM2CNotify roPtc)
		{
            // The invite is passed whole; nothing is checked or shown here.
            XDocuments.GetSpecificDocument<XTeamInviteDocument>(XTeamInviteDocument.uuID).OnInviteComing(roPtc.Data);
		}
	}
}
