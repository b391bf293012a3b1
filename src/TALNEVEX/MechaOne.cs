/*
 * Protobuf record of one mecha's id, level, smallLevel and chooseSkin, plus a get-only uint
 * activeSkins list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MechaOne
	{
		[ProtoMember(1)]
		public uint mechaID { get; set; }

		[ProtoMember(2)]
		public uint level { get; set; }

		[ProtoMember(3)]
		public uint smallLevel { get; set; }

		[ProtoMember(4)]
		public uint chooseSkin { get; set; }

		[ProtoMember(5)]
		public List<uint> activeSkins { get; } = new List<uint>();
	}
}
