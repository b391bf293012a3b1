/*
 * Holds a PetInviteNtf for type code 49061, converted by protobuf-net in both directions; Process
 * ignores the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PetInviteNtf : Protocol
	{
		/// <summary>
		/// Starts as an empty instance so the object is usable before any decode.
		/// </summary>
		public PetInviteNtf Data = new PetInviteNtf();

		public override uint GetProtoType()
		{
			return 49061u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PetInviteNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<PetInviteNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
