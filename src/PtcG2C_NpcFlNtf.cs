/*
 * Decodes an NpcFlRes notification into Data through protobuf. The paired Process_PtcG2C_NpcFlNtf
 * handler has an empty body, so receiving this message updates no client state beyond Data itself.
 */
using System.IO;

namespace XMainClient
{
	internal class PtcG2C_NpcFlNtf:Protocol
	{
		public TALNEVEX.NpcFlRes Data = new TALNEVEX.NpcFlRes();
		public PtcG2C_NpcFlNtf() {}
		public override uint GetProtoType()
		{
			return 18961u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.NpcFlRes>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_NpcFlNtf.Process(this);
		}
	}

	class Process_PtcG2C_NpcFlNtf 
	{
		public static void Process(PtcG2C_NpcFlNtf roPtc)
		{
		}
    }
}
