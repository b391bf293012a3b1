using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// Asks the server for the state of the world boss of a scene; the answer comes as
	/// PtcG2C_WorldBossStateNtf.
	/// </summary>
	internal class PtcC2G_QueryWorldBossStateReq : Protocol
	{
		public TALNEVEX.QueryWorldBossStateReq Data = new TALNEVEX.QueryWorldBossStateReq();

		public override uint GetProtoType()
		{
			return 52190u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.QueryWorldBossStateReq>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.QueryWorldBossStateReq>(stream);
		}

		public override void Process()
		{
			// Sent by the client only; the server does not send it back.
		}
	}
}
