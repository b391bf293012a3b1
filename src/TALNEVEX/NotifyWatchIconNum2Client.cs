/*
 * Protobuf contract without members; its payload is empty.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NotifyWatchIconNum2Client
	{
	}
}
