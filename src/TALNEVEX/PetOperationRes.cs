/*
 * Protobuf reply with an ErrorCode, a PetSingle and a get-only ulong invitelist, tagged 1, 3 and
 * 4.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PetOperationRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(3)]
		public PetSingle pet { get; set; }

		[ProtoMember(4)]
		public List<ulong> invitelist { get; } = new List<ulong>();
	}
}
