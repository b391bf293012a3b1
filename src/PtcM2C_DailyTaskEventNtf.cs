/*
 * Receives a daily task event notification. DeSerialize replaces Data with the decoded message,
 * then Process forwards this protocol object to the guild daily task document's
 * OnGetDailyTaskEvent, giving it access to Data.
 */
using System.IO;

namespace XMainClient
{
	internal class PtcM2C_DailyTaskEventNtf:Protocol
	{
		public TALNEVEX.DailyTaskEventNtf Data = new TALNEVEX.DailyTaskEventNtf();
		public PtcM2C_DailyTaskEventNtf() {}
		public override uint GetProtoType()
		{
			return 26376u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			// This assigns a new object, so any reference kept to the previous Data keeps the old
			// values.
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.DailyTaskEventNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_DailyTaskEventNtf.Process(this);
		}
	}

	class Process_PtcM2C_DailyTaskEventNtf 
	{
		public static void Process(PtcM2C_DailyTaskEventNtf roPtc)
		{
			XGuildDailyTaskDocument.Doc.OnGetDailyTaskEvent(roPtc);
		}
    }
}
