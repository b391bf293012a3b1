/*
 * Protobuf notice nesting a CrossGvgRoomInfo and a CrossGvgRecord message.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CrossGvgRoomStateNtf
	{
		[ProtoMember(1)]
		public CrossGvgRoomInfo room { get; set; }
		[ProtoMember(2)]
		public CrossGvgRecord record { get; set; }
	}
}
