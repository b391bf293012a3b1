/*
 * Handles the server push of the player's own dragon guild data at login: the message is decoded
 * into Data, and Process hands the whole protocol object to the guild document's InitData.
 */
using System.IO;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_LoginDragonGuildInfo : Protocol
	{
		public TALNEVEX.MyDragonGuild Data = new TALNEVEX.MyDragonGuild();
		public PtcM2C_LoginDragonGuildInfo()
		{
		}

		public override uint GetProtoType()
		{
			return 21856;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.MyDragonGuild>(stream , Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.MyDragonGuild>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_LoginDragonGuildInfo.Process(this);
		}

	}

	class Process_PtcM2C_LoginDragonGuildInfo
	{
		public static void Process(PtcM2C_LoginDragonGuildInfo roPtc)
		{
			XDragonGuildDocument.Doc.InitData(roPtc);
		}
	}
}
