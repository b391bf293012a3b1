using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RoleAllInfo
	{
		[ProtoMember(1)]
		public RoleBrief Brief { get; set; }

		[ProtoMember(2)]
		public BagContent Bag { get; set; }
	}
}
