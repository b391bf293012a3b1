/*
 * Protobuf reply with error at tag 1, string szAuthKey at tag 2, and four unsigned dwMainSvrUrl
 * and dwSlaveSvrUrl fields at tags 3 to 6.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AudioAuthKeyRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public string szAuthKey { get; set; }

		[ProtoMember(3)]
		public uint dwMainSvrUrl1 { get; set; }

		[ProtoMember(4)]
		public uint dwMainSvrUrl2 { get; set; }

		[ProtoMember(5)]
		public uint dwSlaveSvrUrl1 { get; set; }

		[ProtoMember(6)]
		public uint dwSlaveSvrUrl2 { get; set; }
	}
}
