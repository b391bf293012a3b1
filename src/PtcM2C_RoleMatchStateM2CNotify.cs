/*
 * A notification of a role's match state. The RoleStateMatch payload is decoded with protobuf-net,
 * and Process forwards it unchanged to XTeamDocument.OnRoleMatchStateNotify.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_RoleMatchStateM2CNotify : Protocol
	{
		public PtcM2C_RoleMatchStateM2CNotify()
		{
		}

		public override uint GetProtoType()
		{
            return 11521;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<RoleStateMatch>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<RoleStateMatch>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_RoleMatchStateM2CNotify.Process(this);
		}

		public RoleStateMatch Data = new RoleStateMatch();
	}

	class Process_PtcM2C_RoleMatchStateM2CNotify
	{
		public static void Process(PtcM2C_RoleMatchStateM2CNotify roPtc)
		{
            // No filtering happens here, so every notification reaches the team document.
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnRoleMatchStateNotify(roPtc.Data);
		}
	}
}
