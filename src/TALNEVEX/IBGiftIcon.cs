/*
 * Protobuf message with a single bool status, which defaults to false.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class IBGiftIcon
	{
		[ProtoMember(1)]
		public bool status { get; set; }
	}
}
