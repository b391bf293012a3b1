/*
 * Protobuf request carrying a PeriodTaskType task_type at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DailyTaskAskHelpArg
	{
		[ProtoMember(1)]
		public PeriodTaskType task_type { get; set; }
	}
}
