using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SpriteInfo
	{
		[ProtoMember(1)]
		public uint SpriteID { get; set; }
	}
}
