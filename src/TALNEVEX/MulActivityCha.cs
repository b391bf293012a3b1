/*
 * Protobuf message with a settable uint changeInfo list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MulActivityCha
	{
		[ProtoMember(1)]
		public List<uint> changeInfo { get; set; } = new List<uint>();
	}
}
