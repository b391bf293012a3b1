/*
 * Decodes a FollowerMonsterTalk into Data. The type is written with its full TALNEVEX namespace
 * because this file has no using for that namespace. Process routes the message on by passing this
 * instance to Process_PtcG2C_FollowerMonsterTalkNtf.Process.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// The lines a role's pet says.
	/// </summary>
	internal class PtcG2C_FollowerMonsterTalkNtf : Protocol
	{
		public TALNEVEX.FollowerMonsterTalk Data = new TALNEVEX.FollowerMonsterTalk();

		public override uint GetProtoType()
		{
			return 58223u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.FollowerMonsterTalk>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.FollowerMonsterTalk>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_FollowerMonsterTalkNtf.Process(this);
		}
	}
}
