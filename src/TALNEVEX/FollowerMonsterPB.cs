/*
 * Protobuf record of a monster id and star, with a never-null repeated FollowerMonsterAttr list
 * named starattr.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerMonsterPB
	{
		[ProtoMember(1)]
		public uint id { get; set; }

		[ProtoMember(2)]
		public uint star { get; set; }

		[ProtoMember(3)]
		public List<FollowerMonsterAttr> starattr { get; } = new List<FollowerMonsterAttr>();
	}
}
