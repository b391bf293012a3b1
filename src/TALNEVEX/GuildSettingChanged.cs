/*
 * A protobuf-net message that carries an annoucement string, a signed Icon, and unsigned
 * needApproval and RecuitPPT values.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildSettingChanged
	{
		[ProtoMember(1)]
		public string annoucement { get; set; }

		[ProtoMember(2)]
		public int Icon { get; set; }

		/// <summary>
		/// An unsigned integer rather than a bool, so any non-negative value can be sent.
		/// </summary>
		[ProtoMember(3)]
		public uint needApproval { get; set; }

		[ProtoMember(4)]
		public uint RecuitPPT { get; set; }
	}
}
