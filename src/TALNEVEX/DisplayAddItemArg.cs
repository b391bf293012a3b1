/*
 * Protobuf message with two getter-only id lists, add_item_id and del_item_id, which
 * deserialization fills by appending.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DisplayAddItemArg
	{
		[ProtoMember(1)]
		public List<uint> add_item_id { get; } = new List<uint>();

		[ProtoMember(2)]
		public List<uint> del_item_id { get; } = new List<uint>();
	}
}
