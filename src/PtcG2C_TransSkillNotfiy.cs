/*
 * Encodes and decodes a TransSkillNotfiy with protobuf-net for type code 49095; Process has an
 * empty body, leaving the payload in Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_TransSkillNotfiy : Protocol
	{
		/// <summary>
		/// Initialised up front so Serialize can run before any decode.
		/// </summary>
		public TransSkillNotfiy Data = new TransSkillNotfiy();

		public override uint GetProtoType()
		{
			return 49095u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TransSkillNotfiy>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TransSkillNotfiy>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
