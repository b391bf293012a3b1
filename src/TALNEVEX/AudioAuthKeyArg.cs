/*
 * Protobuf request with two strings: ip at tag 1 and open_id at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AudioAuthKeyArg
	{
		[ProtoMember(1)]
		public string ip { get; set; }

		[ProtoMember(2)]
		public string open_id { get; set; }
	}
}
