/*
 * Protobuf contract with no members, so it encodes to zero bytes.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonGroupRecordS2C
	{
	}
}
