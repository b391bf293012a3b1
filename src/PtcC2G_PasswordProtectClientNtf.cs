/*
 * A send-only notification with no payload: Serialize and DeSerialize write and read nothing, and
 * calling Process throws, because the type is meant only for sending.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcC2G_PasswordProtectClientNtf : Protocol
	{
		public PtcC2G_PasswordProtectClientNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 53735u;
		}

		public override void Serialize(MemoryStream stream)
		{
		}

		public override void DeSerialize(MemoryStream stream)
		{
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
