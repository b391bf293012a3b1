/*
 * Protobuf message pairing a ulong roleid with a nested OutLook.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OutLookChangeNtf
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public OutLook outlook { get; set; }
	}
}
