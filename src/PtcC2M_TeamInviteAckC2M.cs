/*
 * A send-only protocol that carries a TeamInviteAck payload encoded with protobuf-net. Calling
 * Process throws an Exception.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcC2M_TeamInviteAckC2M : Protocol
	{
		public PtcC2M_TeamInviteAckC2M()
		{
		}

		public override uint GetProtoType()
		{
            return 15365;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<TeamInviteAck>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<TeamInviteAck>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}

		/// <summary>
		/// Starts as an empty TeamInviteAck; DeSerialize replaces the whole instance rather than
		/// filling in this one.
		/// </summary>
		public TeamInviteAck Data = new TeamInviteAck();
	}
}
