/*
 * Protobuf request wrapping one CompeteDragonOpArg sub-message, null when absent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetCompeteDragonInfoArg
	{
		[ProtoMember(1)]
		public CompeteDragonOpArg opArg { get; set; }
	}
}
