using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Holds a list of SpriteInfo records and a list of 64-bit ids, both get-only and filled in
	/// place when the message is read.
	/// </summary>
	[ProtoContract]
	public class SpriteChanged
	{
		[ProtoMember(1)]
		public List<SpriteInfo> sprites { get; } = new List<SpriteInfo>();

		[ProtoMember(2)]
		public List<ulong> fightSprites { get; } = new List<ulong>();
	}
}
