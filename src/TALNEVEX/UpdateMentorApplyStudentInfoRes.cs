/*
 * Reply holding only an ErrorCode, sent as protobuf field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UpdateMentorApplyStudentInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
