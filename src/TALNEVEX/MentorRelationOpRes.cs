/*
 * Protobuf reply whose sole field is an ErrorCode error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MentorRelationOpRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
