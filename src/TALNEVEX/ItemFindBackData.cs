/*
 * Protobuf message with one bool isDayFirstNofity, which defaults to false.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemFindBackData
	{
		[ProtoMember(1)]
		public bool isDayFirstNofity { get; set; }
	}
}
