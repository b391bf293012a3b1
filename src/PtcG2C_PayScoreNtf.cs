/*
 * Decodes a PayScoreData notification with protobuf and replaces Data with a new instance on each
 * receipt. It then routes through Process_PtcG2C_PayScoreNtf, whose handler body is empty, so
 * nothing further reacts to the message.
 */
using System.IO;

namespace XMainClient
{
	internal class PtcG2C_PayScoreNtf:Protocol
	{
		public TALNEVEX.PayScoreData Data = new TALNEVEX.PayScoreData();
		public PtcG2C_PayScoreNtf() {}
		public override uint GetProtoType()
		{
			return 61859u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.PayScoreData>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_PayScoreNtf.Process(this);
		}
	}

	class Process_PtcG2C_PayScoreNtf 
	{
		public static void Process(PtcG2C_PayScoreNtf roPtc)
		{
		}
    }
}
