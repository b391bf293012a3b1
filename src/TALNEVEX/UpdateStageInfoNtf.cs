/*
 * Notice wrapping one StageInfo, which is null if field 1 is absent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UpdateStageInfoNtf
	{
		[ProtoMember(1)]
		public StageInfo Stages { get; set; }
	}
}
