/*
 * Protobuf message binding a roleid to a never-null repeated list of FollowerTalkData entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerMonsterTalk
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public List<FollowerTalkData> talk { get; } = new List<FollowerTalkData>();
	}
}
