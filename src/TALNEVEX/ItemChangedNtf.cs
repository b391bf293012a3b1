/*
 * Protobuf message with added and changed Item lists, and removals sent as bare ulong values; all
 * three lists start empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemChangedNtf
	{
		[ProtoMember(1)]
		public List<Item> AddItems { get; } = new List<Item>();

		[ProtoMember(2)]
		public List<Item> ChangeItems { get; } = new List<Item>();

		[ProtoMember(3)]
		public List<ulong> RemoveItems { get; } = new List<ulong>();
	}
}
