/*
 * Frames a JoinRoomReply. Serialize writes Data and DeSerialize swaps in a decoded instance.
 * Process has an empty body, so it never acts on the reply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_JoinRoomReply : Protocol
	{
		public JoinRoomReply Data = new JoinRoomReply();

		public override uint GetProtoType()
		{
			return 49040u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<JoinRoomReply>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<JoinRoomReply>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
