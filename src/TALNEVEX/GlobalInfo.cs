/*
 * A protobuf-net string key and string value pair; a string left unset stays null.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GlobalInfo
	{
		[ProtoMember(1)]
		public string key { get; set; }

		[ProtoMember(2)]
		public string value { get; set; }
	}
}
