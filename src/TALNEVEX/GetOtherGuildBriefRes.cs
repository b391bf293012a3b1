/*
 * A protobuf-net response that carries an ErrorCode, a name string and an unsigned level, tagged 1
 * to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetOtherGuildBriefRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }

		[ProtoMember(3)]
		public uint level { get; set; }
	}
}
