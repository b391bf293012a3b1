/*
 * Tells the client it has left its team. The ErrorInfo payload is decoded, and its errorno is
 * given to XTeamDocument.OnLeaveTeam as the leave reason.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_LeaveTeamM2CNtf : Protocol
	{
		public PtcM2C_LeaveTeamM2CNtf()
		{
		}

		public override uint GetProtoType()
		{
            return 23306;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<ErrorInfo>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<ErrorInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_LeaveTeamM2CNtf.Process(this);
		}

		public ErrorInfo Data = new ErrorInfo();
	}

	class Process_PtcM2C_LeaveTeamM2CNtf
	{
		public static void Process(PtcM2C_LeaveTeamM2CNtf roPtc)
		{
            // errorno is cast straight to LeaveTeamType with no range check, so the server's
            // numbers must match that enum's values.
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnLeaveTeam((LeaveTeamType)roPtc.Data.errorno);
		}
	}
}
