/*
 * Protobuf message holding a single ErrorCode result in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PhotographEffect
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
