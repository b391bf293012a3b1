/*
 * Three unsigned values, serialNum, qid and randompos, numbered 1 to 3 for protobuf-net.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PushQuestionNtf
	{
		[ProtoMember(1)]
		public uint serialNum { get; set; }

		[ProtoMember(2)]
		public uint qid { get; set; }

		[ProtoMember(3)]
		public uint randompos { get; set; }
	}
}
