using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with a single unsigned heroid in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class SetHeroInHeroBattleArg
	{
		[ProtoMember(1)]
		public uint heroid { get; set; }
	}
}
