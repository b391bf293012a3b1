/*
 * Carries one nested RoleAllInfo, null until assigned, in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SelectRoleNtf
	{
		[ProtoMember(1)]
		public RoleAllInfo roleData { get; set; }
	}
}
