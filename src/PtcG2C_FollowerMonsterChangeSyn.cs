/*
 * Decodes a FollowerMonsterChangeData payload into Data under the id from GetProtoType. Process
 * then passes this object to Process_PtcG2C_FollowerMonsterChangeSyn.Process, which receives the
 * whole message through it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FollowerMonsterChangeSyn : Protocol
	{
		public FollowerMonsterChangeData Data = new FollowerMonsterChangeData();

		public override uint GetProtoType()
		{
			return 70501u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FollowerMonsterChangeData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FollowerMonsterChangeData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_FollowerMonsterChangeSyn.Process(this);
		}
	}
}
