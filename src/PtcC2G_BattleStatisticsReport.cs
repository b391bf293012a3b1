/*
 * Defines an outgoing battle statistics report message with no payload; Serialize and DeSerialize
 * write and read nothing.
 */
using System;
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcC2G_BattleStatisticsReport : Protocol
	{
		public override uint GetProtoType()
		{
			return 3612u;
		}

		public override void Serialize(MemoryStream stream)
		{
		}

		public override void DeSerialize(MemoryStream stream)
		{
		}

		public override void Process()
		{
			// Processing this message always throws, so it can only be sent.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
