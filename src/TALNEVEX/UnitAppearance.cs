using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UnitAppearance
	{
		[ProtoMember(1)]
		public uint unitType { get; set; }

		[ProtoMember(2)]
		public string unitName { get; set; }
	}
}
