using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Request with a SpriteType that picks the action, one uid and a list of further uids.
	/// </summary>
	[ProtoContract]
	public class SpriteOperationArg
	{
		[ProtoMember(1)]
		public SpriteType Type { get; set; }

		[ProtoMember(2)]
		public ulong uid { get; set; }

		/// <summary>
		/// Get-only and never null; it holds no entries when field 3 is absent.
		/// </summary>
		[ProtoMember(3)]
		public List<ulong> uids { get; } = new List<ulong>();
	}
}
