/*
 * Empty protobuf contract, serialized as zero bytes.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class InvUnfStateM2CNtf
	{
	}
}
