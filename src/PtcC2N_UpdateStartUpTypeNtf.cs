/*
 * Wraps an UpdateStartUpType payload as an outgoing message that protobuf-net can serialize and
 * deserialize but that can't be processed.
 */
using System;
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcC2N_UpdateStartUpTypeNtf : Protocol
	{
		public UpdateStartUpType Data = new UpdateStartUpType();

		public override uint GetProtoType()
		{
			return 60574u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<UpdateStartUpType>(stream);
		}

		/// <summary>
		/// Throws on every call, so this class must not be dispatched as a received message.
		/// </summary>
		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
