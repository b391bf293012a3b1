using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Wraps one AbsPartyInfo in field 1, which stays null until it is set.
	/// </summary>
	[ProtoContract]
	public class StageInfo
	{
		[ProtoMember(1)]
		public AbsPartyInfo absparty { get; set; }
	}
}
