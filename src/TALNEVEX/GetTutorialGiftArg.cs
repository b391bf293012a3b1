/*
 * An empty protobuf-net request contract with no members to set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTutorialGiftArg
	{
	}
}
