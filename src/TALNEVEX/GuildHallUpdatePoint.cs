/*
 * A protobuf-net message that carries two point totals, a ulong roleid and two delta values, all
 * unsigned except the id.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildHallUpdatePoint
	{
		[ProtoMember(1)]
		public uint hallpoint { get; set; }

		[ProtoMember(2)]
		public uint schoolpoint { get; set; }

		[ProtoMember(3)]
		public ulong roleid { get; set; }

		/// <summary>
		/// The delta fields are uint, so this message cannot carry a negative change.
		/// </summary>
		[ProtoMember(4)]
		public uint deltahallpoint { get; set; }

		[ProtoMember(5)]
		public uint deltaschoolpoint { get; set; }
	}
}
