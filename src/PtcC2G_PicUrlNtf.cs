/*
 * A send-only protocol carrying a PicUrlInfo message under type 30863. Serialize writes Data with
 * protobuf-net and DeSerialize replaces it.
 */
using System;
using XUtliPoolLib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcC2G_PicUrlNtf : Protocol
	{
		public TALNEVEX.PicUrlInfo Data = new TALNEVEX.PicUrlInfo();
		public override uint GetProtoType()
		{
			return 30863u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PicUrlInfo>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<PicUrlInfo>(stream);
		}

		public override void Process()
		{
			// This message is only sent, so calling Process on it is an error and throws.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
