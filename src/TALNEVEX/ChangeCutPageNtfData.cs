/*
 * Protobuf message pairing a numeric pageType with a nested CutPageInfo.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeCutPageNtfData
	{
		[ProtoMember(1)]
		public uint pageType { get; set; }

		[ProtoMember(2)]
		public CutPageInfo info { get; set; }
	}
}
