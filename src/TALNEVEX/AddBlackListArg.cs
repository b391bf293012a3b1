/*
 * Protobuf request naming otherroleid, a 64-bit unsigned value, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AddBlackListArg
	{
		[ProtoMember(1)]
		public ulong otherroleid { get; set; }
	}
}
