/*
 * A protobuf-net response with an ErrorCode and a property named UnitAppearance of the same type,
 * which stays null unless set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetUnitAppearanceRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public UnitAppearance UnitAppearance { get; set; }
	}
}
