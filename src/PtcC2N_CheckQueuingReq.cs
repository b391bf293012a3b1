/*
 * Outgoing queue-check message. Serialize writes Data into the stream with protobuf-net, and
 * GetProtoType returns a fixed id for this type. The message is only for sending, so calling
 * Process throws an exception.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcC2N_CheckQueuingReq : Protocol
	{

		public TALNEVEX.CheckQueuingReq Data = new TALNEVEX.CheckQueuingReq();

		public PtcC2N_CheckQueuingReq()
		{
		}

		public override uint GetProtoType()
		{
			return 28232u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CheckQueuingReq>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.CheckQueuingReq>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
