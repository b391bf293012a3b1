/*
 * Protobuf list of Friend2Client entries; the settable list starts empty, not null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FriendApplyList
	{
		[ProtoMember(1)]
		public List<Friend2Client> applylist { get; set; } = new List<Friend2Client>();
	}
}
