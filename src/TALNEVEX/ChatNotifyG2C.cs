/*
 * Fieldless protobuf message whose encoded form is zero bytes long.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChatNotifyG2C
	{
	}
}
