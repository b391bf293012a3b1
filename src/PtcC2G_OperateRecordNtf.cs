/*
 * Wraps an operation record as an outgoing protobuf message that the client sends but does not
 * handle when one arrives.
 */
using System;
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class PtcC2G_OperateRecordNtf : Protocol
	{
		public TALNEVEX.OperateRecord Data = new TALNEVEX.OperateRecord();

		public override uint GetProtoType()
		{
			return 56173U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.OperateRecord>(stream, this.Data);
		}

		/// <summary>
		/// Replaces Data with a freshly decoded instance rather than filling the existing one.
		/// </summary>
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.OperateRecord>(stream);
		}

		public override void Process()
		{
			// Process always throws, so this message must not be dispatched as an incoming one.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
