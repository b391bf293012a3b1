using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with one unsigned operatorType in field 1, which no enum restricts.
	/// </summary>
	[ProtoContract]
	public class SetPasswrodProtectStateArg
	{
		[ProtoMember(1)]
		public uint operatorType { get; set; }
	}
}
