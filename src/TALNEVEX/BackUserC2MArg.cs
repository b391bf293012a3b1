/*
 * Empty protobuf request with no declared members to encode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BackUserC2MArg
	{
	}
}
