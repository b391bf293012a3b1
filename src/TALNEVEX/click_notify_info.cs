/*
 * Protobuf contract that declares no fields and serializes empty.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class click_notify_info
	{
	}
}
