/*
 * Protobuf reply carrying one ErrorCode result in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PersonalCareerRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
