/*
 * A protobuf-net response with one unsigned tutorialGift value and no ErrorCode field.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTutorialGiftRes
	{
		[ProtoMember(1)]
		public uint tutorialGift { get; set; }
	}
}
