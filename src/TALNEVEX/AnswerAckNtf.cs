/*
 * Protobuf message carrying a 64-bit roleid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AnswerAckNtf
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
