/*
 * Decodes a battle-field fight-time notification into Data and hands the whole protocol object to
 * the battle field document's SetTime, which gets the decoded Data through it; DeSerialize has to
 * run before Process so that Data holds the received message.
 */
using System.IO;

namespace XMainClient
{
	internal class PtcG2C_BFFightTimeNtf:Protocol
	{
		public TALNEVEX.BFFightTime Data = new TALNEVEX.BFFightTime();
		public PtcG2C_BFFightTimeNtf() {}
		public override uint GetProtoType()
		{
			return 39352u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.BFFightTime>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_BFFightTimeNtf.Process(this);
		}
	}

	class Process_PtcG2C_BFFightTimeNtf 
	{
		public static void Process(PtcG2C_BFFightTimeNtf roPtc)
		{
			XBattleFieldBattleDocument.Doc.SetTime(roPtc);
		}
    }
}
