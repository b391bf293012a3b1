/*
 * Protobuf request with no fields; an instance serializes to nothing.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WeekEnd4v4GetInfoArg
	{
	}
}
