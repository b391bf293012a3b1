/*
 * Moba hint packet: DeSerialize builds Data with protobuf-net, and Process gives the packet to its
 * handler, which reads only Data.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class PtcG2C_MobaHintNtf : Protocol
	{
		/// <summary>
		/// Starts non-null so Serialize works on a fresh packet.
		/// </summary>
		public MobaHintNtf Data = new MobaHintNtf();

		public override uint GetProtoType()
		{
			return 17027;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<MobaHintNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_MobaHintNtf.Process(this);
		}
	}
}
