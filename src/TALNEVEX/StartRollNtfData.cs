using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Wraps a single ItemBrief in field 1, which is null when that field is absent.
	/// </summary>
	[ProtoContract]
	public class StartRollNtfData
	{
		[ProtoMember(1)]
		public ItemBrief info { get; set; }
	}
}
