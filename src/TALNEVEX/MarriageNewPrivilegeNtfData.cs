/*
 * Protobuf message holding one uint marriageLevel in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MarriageNewPrivilegeNtfData
	{
		[ProtoMember(1)]
		public uint marriageLevel { get; set; }
	}
}
