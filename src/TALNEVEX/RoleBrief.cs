using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RoleBrief
	{
		[ProtoMember(1)]
		public uint level { get; set; }
	}
}
