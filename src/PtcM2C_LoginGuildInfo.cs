/*
 * Carries one MyGuild message with type id 29049. DeSerialize replaces Data with the object
 * protobuf-net reads from the stream. Process then passes this whole message to the static handler
 * Process_PtcM2C_LoginGuildInfo.Process.
 */
using TALNEVEX;
using System.IO;
using XUtliPoolLib;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_LoginGuildInfo : Protocol
	{
		public TALNEVEX.MyGuild Data = new TALNEVEX.MyGuild();

		public override uint GetProtoType()
		{
			return 29049u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.MyGuild>(stream, this.Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.MyGuild>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_LoginGuildInfo.Process(this);
		}
	}
}
