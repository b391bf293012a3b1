/*
 * Protobuf contract that declares no fields and so encodes as empty.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonGroupRecordC2S
	{
	}
}
