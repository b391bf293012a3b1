using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AuthenticAttr
	{
		[ProtoMember(1)]
		public uint type { get; set; }

		[ProtoMember(2)]
		public uint num1 { get; set; }

		[ProtoMember(3)]
		public uint num2 { get; set; }

		[ProtoMember(4)]
		public uint quality { get; set; }

		// The same-attribute bonus of an item's attribute and the quality of that bonus.
		[ProtoMember(5)]
		public uint addPercent { get; set; }

		[ProtoMember(6)]
		public uint addQuality { get; set; }
	}
}
