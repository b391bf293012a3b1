/*
 * Protobuf notification whose single field reuses the ErrorCode enum as its value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EventNotify
	{
		[ProtoMember(1)]
		public ErrorCode notify { get; set; }
	}
}
