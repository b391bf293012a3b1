/*
 * Carries a chat notice as a protobuf ChatNotify. Process passes this object to its handler once
 * DeSerialize has replaced Data, because the handler reads chatinfo from it.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class PtcT2C_ChatNotify : Protocol
	{
		public TALNEVEX.ChatNotify Data = new TALNEVEX.ChatNotify();

		public override uint GetProtoType()
		{
			return 4256U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ChatNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ChatNotify>(stream);
		}

		public override void Process()
		{
			Process_PtcT2C_ChatNotify.Process(this);
		}
	}
}
