/*
 * Protobuf message with a uint display_fashions list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OutLookDisplayFashion
	{
		[ProtoMember(1)]
		public List<uint> display_fashions { get; set; } = new List<uint>();
	}
}
