/*
 * Protobuf request identifying a chest by chapterID and chestID, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FetchChapterChestArg
	{
		[ProtoMember(1)]
		public uint chapterID { get; set; }

		[ProtoMember(2)]
		public uint chestID { get; set; }
	}
}
