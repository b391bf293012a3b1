/*
 * A protobuf-net message that holds two get-only lists, roleids and ancientpower.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HeroBattleAncientPowerData
	{
		/// <summary>
		/// The two lists are encoded separately, and nothing here keeps their lengths equal.
		/// </summary>
		[ProtoMember(1)]
		public List<ulong> roleids { get; } = new List<ulong>();

		[ProtoMember(2)]
		public List<uint> ancientpower { get; } = new List<uint>();
	}
}
