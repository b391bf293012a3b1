/*
 * Request with unsigned regionlargeid and regionsmallid as protobuf-net fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RegionArg
	{
		[ProtoMember(1)]
		public uint regionlargeid { get; set; }

		[ProtoMember(2)]
		public uint regionsmallid { get; set; }
	}
}
