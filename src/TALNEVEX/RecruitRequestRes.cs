/*
 * Reply with an ErrorCode, a recruitcode string, unsigned backrolenum and masstype values, a uint
 * chest list and a RecruitDataOne list; both lists start empty but, unlike most lists here, also
 * have setters.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RecruitRequestRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public string recruitcode { get; set; }

		[ProtoMember(3)]
		public uint backrolenum { get; set; }

		[ProtoMember(4)]
		public List<uint> chest { get; set; } = new List<uint>();

		[ProtoMember(5)]
		public uint masstype { get; set; }

		[ProtoMember(6)]
		public List<RecruitDataOne> recruitlist { get; set; } = new List<RecruitDataOne>();
	}
}
