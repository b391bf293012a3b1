using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Reply with an error code, a get-only list of card numbers, and unsigned result and store
	/// values.
	/// </summary>
	[ProtoContract]
	public class StartGuildCardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<uint> card { get; } = new List<uint>();

		[ProtoMember(3)]
		public uint result { get; set; }

		[ProtoMember(4)]
		public uint store { get; set; }
	}
}
