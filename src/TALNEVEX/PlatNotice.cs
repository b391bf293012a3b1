/*
 * Message pairing an isopen flag with a content string, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PlatNotice
	{
		[ProtoMember(1)]
		public bool isopen { get; set; }

		[ProtoMember(2)]
		public string content { get; set; }
	}
}
