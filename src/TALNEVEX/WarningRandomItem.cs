/*
 * Pairs a 64-bit id with a settable list of Vec3 positions that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WarningRandomItem
	{
		[ProtoMember(1)]
		public ulong id { get; set; }

		[ProtoMember(2)]
		public List<Vec3> pos { get; set; } = new List<Vec3>();
	}
}
