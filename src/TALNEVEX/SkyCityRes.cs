using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Declares no members, so it serializes as an empty protobuf message.
	/// </summary>
	[ProtoContract]
	public class SkyCityRes
	{
	}
}
