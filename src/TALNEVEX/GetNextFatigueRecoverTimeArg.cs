/*
 * Empty protobuf request contract; it encodes to zero bytes on the wire.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetNextFatigueRecoverTimeArg
	{
	}
}
