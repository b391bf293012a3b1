/*
 * A protobuf-net response that carries an ErrorCode, an unsigned totalPoint and a list of unsigned
 * receivedRewards values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSeltenorConsumeInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public uint totalPoint { get; set; }

		/// <summary>
		/// The list is get-only and created up front, so it is never null and deserialization adds
		/// entries to this instance.
		/// </summary>
		[ProtoMember(3)]
		public List<uint> receivedRewards { get; } = new List<uint>();
	}
}
