/*
 * Serialises a SceneFinishStateChanged with protobuf-net under type code 49078; a decode replaces
 * Data, and the empty Process leaves it unread.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SceneFinishStateChanged : Protocol
	{
		public SceneFinishStateChanged Data = new SceneFinishStateChanged();

		public override uint GetProtoType()
		{
			return 49078u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SceneFinishStateChanged>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Each call allocates a new object; references to the previous Data see none of its
			// values.
			this.Data = Serializer.Deserialize<SceneFinishStateChanged>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
