/*
 * Binds type code 49079 to a SceneLeftDoodad, encoded and decoded by protobuf-net; Process does
 * nothing with the result.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SceneLeftDoodad : Protocol
	{
		/// <summary>
		/// Constructed empty so the object can be serialised before any decode.
		/// </summary>
		public SceneLeftDoodad Data = new SceneLeftDoodad();

		public override uint GetProtoType()
		{
			return 49079u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SceneLeftDoodad>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SceneLeftDoodad>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
