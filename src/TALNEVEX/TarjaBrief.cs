using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Holds a single unsigned time value as protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TarjaBrief
	{
		[ProtoMember(1)]
		public uint time { get; set; }
	}
}
