/*
 * Protobuf request carrying one unsigned card value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeGuildCardArg
	{
		[ProtoMember(1)]
		public uint card { get; set; }
	}
}
