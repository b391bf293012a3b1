/*
 * A protobuf-net notification that carries an ErrorCode followed by six unsigned integers tagged 2
 * through 7.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCardMatchNtf
	{
		/// <summary>
		/// Each field is optional on the wire; a zero value is left out when encoding and decodes
		/// back as zero.
		/// </summary>
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint match_type { get; set; }

		[ProtoMember(3)]
		public uint op { get; set; }

		[ProtoMember(4)]
		public uint state { get; set; }

		[ProtoMember(5)]
		public uint round { get; set; }

		[ProtoMember(6)]
		public uint result { get; set; }

		[ProtoMember(7)]
		public uint timeleft { get; set; }
	}
}
