/*
 * Incoming duel role-info notification: the protobuf payload is decoded into Data, and Process
 * passes this instance to its handler, which reads the role list.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class PtcG2C_DuelEnterRoleInfoNtf : Protocol
	{
		public PtcG2C_DuelEnterRoleInfoNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 46895u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DuelEnterRoleInfo>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<DuelEnterRoleInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_DuelEnterRoleInfoNtf.Process(this);
		}

		/// <summary>
		/// Replaced by DeSerialize; until then it is an empty default instance rather than null.
		/// </summary>
		public DuelEnterRoleInfo Data = new DuelEnterRoleInfo();
	}
}
