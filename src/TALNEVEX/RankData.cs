/*
 * Protobuf-net record for one rank row: identity, rank, several nested records, counters and
 * region ids in fields 1 to 31. RoleLevel, powerpoint and roleisonline are backed by private
 * fields, and each is paired with a Specified flag that every setter call turns on. The two lists
 * are created empty and have no setter, so callers fill them in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RankData
	{
		/// <summary>
		/// Backing store for RoleLevel; it is touched only through the property, which keeps
		/// RoleLevelSpecified in step.
		/// </summary>
		private uint _RoleLevel;

		private ulong _powerpoint;

		private bool _roleisonline;

		[ProtoMember(1)]
		public ulong RoleId { get; set; }

		[ProtoMember(2)]
		public string RoleName { get; set; }

		[ProtoMember(3)]
		public uint Rank { get; set; }

		[ProtoMember(4)]
		public uint RoleLevel
		{
			get
			{
				return this._RoleLevel;
			}
			set
			{
				this._RoleLevel = value;
				// Any assignment, including 0, marks the value as specified; to clear it, set
				// RoleLevelSpecified to false after assigning.
				this.RoleLevelSpecified = true;
			}
		}

		/// <summary>
		/// Has no ProtoMember of its own; protobuf-net reads this Specified flag to decide whether
		/// field 4 is written.
		/// </summary>
		public bool RoleLevelSpecified { get; set; }

		[ProtoMember(5)]
		public ulong powerpoint
		{
			get
			{
				return this._powerpoint;
			}
			set
			{
				this._powerpoint = value;
				// Same pattern as RoleLevel: setting powerpoint, even to 0, turns
				// powerpointSpecified on.
				this.powerpointSpecified = true;
			}
		}

		public bool powerpointSpecified { get; set; }

		[ProtoMember(6)]
		public uint titleID { get; set; }

		/// <summary>
		/// No setter, so title ids are added to this existing list rather than assigned as a new
		/// one.
		/// </summary>
		[ProtoMember(7)]
		public List<uint> titleIDs { get; } = new List<uint>();

		[ProtoMember(8)]
		public uint profession { get; set; }

		[ProtoMember(9)]
		public bool roleisonline
		{
			get
			{
				return this._roleisonline;
			}
			set
			{
				this._roleisonline = value;
				// Setting roleisonline to false still marks it specified, so an explicit false
				// stays distinct from a value never set.
				this.roleisonlineSpecified = true;
			}
		}

		public bool roleisonlineSpecified { get; set; }

		[ProtoMember(10)]
		public uint guildicon { get; set; }

		[ProtoMember(11)]
		public string guildname { get; set; }

		[ProtoMember(12)]
		public uint starttype { get; set; }

		[ProtoMember(13)]
		public float damage { get; set; }

		[ProtoMember(14)]
		public uint time { get; set; }

		[ProtoMember(15)]
		public uint itemscore { get; set; }

		[ProtoMember(16)]
		public uint itempsychiclevel { get; set; }

		[ProtoMember(17)]
		public uint pkpoint { get; set; }

		[ProtoMember(18)]
		public PkExtraData pkextradata { get; set; }

		[ProtoMember(19)]
		public DuelPvpRankData duelpvp { get; set; }

		[ProtoMember(20)]
		public NigMoLineData NigMoLine { get; set; }

		[ProtoMember(21)]
		public RiftRankData riftRankData { get; set; }

		[ProtoMember(22)]
		public SkyCityRankData skycity { get; set; }

		[ProtoMember(23)]
		public BattlePassRankData battle_pass { get; set; }

		[ProtoMember(24)]
		public uint flowercount { get; set; }

		[ProtoMember(25)]
		public uint charm { get; set; }

		[ProtoMember(26)]
		public uint likednum { get; set; }

		[ProtoMember(27)]
		public bool isfriend { get; set; }

		[ProtoMember(28)]
		public ServerInfo serverinfo { get; set; }

		[ProtoMember(29)]
		public uint regionlargeid { get; set; }

		[ProtoMember(30)]
		public uint regionsmallid { get; set; }

		/// <summary>
		/// Has no setter, like titleIDs; repeated field 31 holds one entry per string added.
		/// </summary>
		[ProtoMember(31)]
		public List<string> RoleNames { get; } = new List<string>();
	}
}
