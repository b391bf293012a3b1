/*
 * Protobuf message nesting OutLookDisplayFashion, OutLookGuild and OutLookState; any part left
 * null is not written.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OutLook
	{
		[ProtoMember(1)]
		public OutLookDisplayFashion display_fashion { get; set; }

		[ProtoMember(2)]
		public OutLookGuild guild { get; set; }

		[ProtoMember(3)]
		public OutLookState state { get; set; }
	}
}
