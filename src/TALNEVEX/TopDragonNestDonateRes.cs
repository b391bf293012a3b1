using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Reply with an error code, TopDragonNestInfo rows and UnitAppearance records.
	/// </summary>
	[ProtoContract]
	public class TopDragonNestDonateRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		/// <summary>
		/// Both lists are get-only, so reading a message appends to them and never replaces them.
		/// </summary>
		[ProtoMember(2)]
		public List<TopDragonNestInfo> infos { get; } = new List<TopDragonNestInfo>();

		[ProtoMember(3)]
		public List<UnitAppearance> heroinfos { get; } = new List<UnitAppearance>();
	}
}
