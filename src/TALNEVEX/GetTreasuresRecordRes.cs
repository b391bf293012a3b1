/*
 * A protobuf-net response that carries an ErrorCode and a get-only list of TreasRcd entries that
 * starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTreasuresRecordRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public List<TreasRcd> record { get; } = new List<TreasRcd>();
	}
}
