/*
 * Protobuf request carrying a single annoucement string at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeGuildSettingArg
	{
		[ProtoMember(1)]
		public string annoucement { get; set; }
	}
}
