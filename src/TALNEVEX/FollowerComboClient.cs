/*
 * Protobuf wrapper around a never-null repeated list of FollowerMonsterClient entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerComboClient
	{
		[ProtoMember(1)]
		public List<FollowerMonsterClient> monster { get; } = new List<FollowerMonsterClient>();
	}
}
