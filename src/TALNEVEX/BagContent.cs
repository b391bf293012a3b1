/*
 * Two protobuf item lists, Items at tag 1 and Equips at tag 2. Both are getter-only and
 * initialized here, so they are never null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BagContent
	{
		[ProtoMember(1)]
		public List<Item> Items { get; } = new List<Item>();

		// What the role wears.
		[ProtoMember(2)]
		public List<Item> Equips { get; } = new List<Item>();
	}
}
