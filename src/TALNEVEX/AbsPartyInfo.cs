/*
 * Protobuf message with one signed int, aby, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AbsPartyInfo
	{
		[ProtoMember(1)]
		public int aby { get; set; }
	}
}
