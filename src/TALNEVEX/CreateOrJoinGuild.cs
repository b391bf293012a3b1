/*
 * Protobuf message with a single bool iscreate field at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CreateOrJoinGuild
	{
		[ProtoMember(1)]
		public bool iscreate { get; set; }
	}
}
