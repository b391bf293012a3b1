using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// State of one sprite: ids, level, break, power and attribute values, plus its equipment
	/// briefs.
	/// </summary>
	[ProtoContract]
	public class SpriteInfo
	{
		[ProtoMember(1)]
		public uint SpriteID { get; set; }

		[ProtoMember(2)]
		public ulong uid { get; set; }

		[ProtoMember(3)]
		public uint EvolutionLevel { get; set; }

		[ProtoMember(4)]
		public uint BreakNum { get; set; }

		[ProtoMember(5)]
		public uint PowerPoint { get; set; }

		/// <summary>
		/// AttrID and AddValue are separate repeated fields, and nothing here forces them to have
		/// the same length.
		/// </summary>
		[ProtoMember(6)]
		public List<uint> AttrID { get; } = new List<uint>();

		[ProtoMember(7)]
		public List<double> AddValue { get; } = new List<double>();

		/// <summary>
		/// Get-only, so callers add to this list instead of assigning a new one.
		/// </summary>
		[ProtoMember(8)]
		public List<SpriteEquipBrief> Equips { get; } = new List<SpriteEquipBrief>();
	}
}
