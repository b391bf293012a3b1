/*
 * Protobuf message pairing a list of uint system ids with an isremove flag; the list starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HintNotify
	{
		[ProtoMember(1)]
		public List<uint> systemid { get; set; } = new List<uint>();

		[ProtoMember(2)]
		public bool isremove { get; set; }
	}
}
