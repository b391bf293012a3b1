/*
 * Carries an UpdateFreeflowHintInfo payload from client to server as a send-only protocol: callers
 * fill Data and Serialize writes it with protobuf, while Process throws because this message is
 * never handled on receipt.
 */
using System;
using System.IO;

namespace XMainClient
{
	internal class PtcC2G_UpdateFreeflowHintInfo:Protocol
	{
		public TALNEVEX.UpdateFreeflowHintInfo Data = new TALNEVEX.UpdateFreeflowHintInfo();
		public PtcC2G_UpdateFreeflowHintInfo() {}
		public override uint GetProtoType()
		{
			return 27628u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.UpdateFreeflowHintInfo>(stream);
		}
		public override void Process()
		{
			throw new System.Exception("Send only protocol can not call process");
		}
	}
}
