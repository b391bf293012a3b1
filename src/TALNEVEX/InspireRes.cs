/*
 * Protobuf reply consisting of a single ErrorCode errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class InspireRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
