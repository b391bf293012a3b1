/*
 * Protobuf message with one unsigned count at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AddAttrCount
	{
		[ProtoMember(1)]
		public uint count { get; set; }
	}
}
