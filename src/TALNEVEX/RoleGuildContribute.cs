/*
 * Pairs a ulong roleId with an unsigned contribute value and a RoleName string, fields 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RoleGuildContribute
	{
		[ProtoMember(1)]
		public ulong roleId { get; set; }

		[ProtoMember(2)]
		public uint contribute { get; set; }

		[ProtoMember(3)]
		public string RoleName { get; set; }
	}
}
