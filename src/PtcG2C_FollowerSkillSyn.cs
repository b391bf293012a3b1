/*
 * Carries a TALNEVEX.FollowerSkillPara in Data, converted with protobuf-net in Serialize and
 * DeSerialize. Process hands the whole protocol object to Process_PtcG2C_FollowerSkillSyn.Process,
 * so that handler sees whatever Data held after the last DeSerialize call.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// The server's progress and cooldown of the carried pet's skill.
	/// </summary>
	internal class PtcG2C_FollowerSkillSyn : Protocol
	{
		public TALNEVEX.FollowerSkillPara Data = new TALNEVEX.FollowerSkillPara();

		public override uint GetProtoType()
		{
			return 58222u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.FollowerSkillPara>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.FollowerSkillPara>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_FollowerSkillSyn.Process(this);
		}
	}
}
