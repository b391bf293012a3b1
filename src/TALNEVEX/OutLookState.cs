/*
 * Protobuf message wrapping one OutLookStateType value in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OutLookState
	{
		[ProtoMember(1)]
		public OutLookStateType type { get; set; }
	}
}
