/*
 * Client-to-server message wrapper that carries a PayParameterInfo payload and encodes it with
 * protobuf-net. It is built and serialized for sending, and Process always throws.
 */
using System;
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	internal class PtcC2M_PayParameterInfoNtf : Protocol
	{
		public TALNEVEX.PayParameterInfo Data = new TALNEVEX.PayParameterInfo();
		public override uint GetProtoType(){return 1181u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.PayParameterInfo>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Deserialize returns a fresh object, so Data is replaced rather than filled in.
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.PayParameterInfo>(stream);
		}
		public override void Process()
		{
			throw new System.Exception("Send only protocol can not call process");
		}
	}
}
