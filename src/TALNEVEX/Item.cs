/*
 * Protobuf item record with ids, count, bind flag, attribute and stunt lists, and psychicLevel.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class Item
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public uint itemID { get; set; }

		[ProtoMember(3)]
		public uint itemCount { get; set; }

		[ProtoMember(4)]
		public bool isbind { get; set; }

		/// <summary>
		/// Get-only and created here, so deserialization appends into this list and it is never
		/// null.
		/// </summary>
		[ProtoMember(5)]
		public List<ItemChangeAttr> changeAttr { get; } = new List<ItemChangeAttr>();

		// The random attributes of equipment or sprite equipment.
		[ProtoMember(6)]
		public ItemAuthentic authentic { get; set; }

		/// <summary>
		/// Filled in place the same way as changeAttr.
		/// </summary>
		[ProtoMember(7)]
		public List<ItemStunt> stunts { get; } = new List<ItemStunt>();

		[ProtoMember(8)]
		public uint psychicLevel { get; set; }
	}
}
