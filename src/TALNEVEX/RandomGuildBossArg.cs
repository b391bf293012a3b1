/*
 * Request carrying an unsigned sceneID and a plain unsigned request value, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomGuildBossArg
	{
		[ProtoMember(1)]
		public uint sceneID { get; set; }

		[ProtoMember(2)]
		public uint request { get; set; }
	}
}
