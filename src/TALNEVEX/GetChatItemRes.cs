/*
 * Field-less protobuf reply contract; any incoming fields are skipped when read.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetChatItemRes
	{
	}
}
