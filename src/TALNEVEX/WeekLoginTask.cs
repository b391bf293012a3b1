/*
 * Protobuf record for one week-login task: its id, state, title, picture, begin and end dates, and
 * item records, under tags 1 to 7.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WeekLoginTask
	{
		[ProtoMember(1)]
		public uint taskid { get; set; }

		[ProtoMember(2)]
		public uint state { get; set; }

		[ProtoMember(3)]
		public string title { get; set; }

		[ProtoMember(4)]
		public string pic { get; set; }

		[ProtoMember(5)]
		public uint begindate { get; set; }

		[ProtoMember(6)]
		public uint enddate { get; set; }

		/// <summary>
		/// The list has no setter and starts empty, never null, so callers add to it rather than
		/// replace it.
		/// </summary>
		[ProtoMember(7)]
		public List<ItemRecord> items { get; } = new List<ItemRecord>();
	}
}
