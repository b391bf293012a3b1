/*
 * Reply message carrying an ErrorCode, an unsigned time value and a nested PkAllInfo that stays
 * null until assigned.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PkReqRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint time { get; set; }

		[ProtoMember(3)]
		public PkAllInfo allinfo { get; set; }
	}
}
