/*
 * Protobuf contract with no members, so it serializes to an empty message.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FashionChangedData
	{
	}
}
