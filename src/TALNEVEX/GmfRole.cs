/*
 * A protobuf-net record with a rolename string and two unsigned values, ppt and pkpoint.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GmfRole
	{
		[ProtoMember(1)]
		public string rolename { get; set; }

		[ProtoMember(2)]
		public uint ppt { get; set; }

		[ProtoMember(3)]
		public uint pkpoint { get; set; }
	}
}
