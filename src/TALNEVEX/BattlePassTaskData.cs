/*
 * Protobuf record of one battle pass task: its id, a status and a progress counter.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassTaskData
	{
		[ProtoMember(1)]
		public uint task_id { get; set; }

		[ProtoMember(2)]
		public uint status { get; set; }

		[ProtoMember(3)]
		public uint progress { get; set; }
	}
}
