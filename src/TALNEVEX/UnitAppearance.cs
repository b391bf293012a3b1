/*
 * Unit appearance record with a type, a name, charm info, sprites, a pet, a 64-bit uID and an
 * outlook.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UnitAppearance
	{
		[ProtoMember(1)]
		public uint unitType { get; set; }

		[ProtoMember(2)]
		public string unitName { get; set; }

		[ProtoMember(3)]
		public CharmShowInfo CharmShow { get; set; }

		[ProtoMember(4)]
		public List<SpriteInfo> sprites { get; } = new List<SpriteInfo>();

		/// <summary>
		/// CharmShow, pet and outlook stay null when their fields are absent, while sprites is
		/// never null.
		/// </summary>
		[ProtoMember(5)]
		public PetSingle pet { get; set; }

		[ProtoMember(6)]
		public ulong uID { get; set; }

		[ProtoMember(7)]
		public OutLook outlook { get; set; }
	}
}
