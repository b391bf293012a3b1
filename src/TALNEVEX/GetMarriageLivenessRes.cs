/*
 * Protobuf reply whose only field is an ErrorCode named result, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetMarriageLivenessRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
