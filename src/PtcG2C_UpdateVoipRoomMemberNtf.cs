/*
 * Holds one UpdateVoipRoomMemberNtf message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_UpdateVoipRoomMemberNtf : Protocol
	{
		public UpdateVoipRoomMemberNtf Data = new UpdateVoipRoomMemberNtf();

		public override uint GetProtoType()
		{
			return 49102u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UpdateVoipRoomMemberNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object, so references to the previous Data keep the old
			// values.
			this.Data = Serializer.Deserialize<UpdateVoipRoomMemberNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
