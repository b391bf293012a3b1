/*
 * Reply with a ulong roleids list and a uint state list, both initialized empty and both
 * replaceable through setters.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryRoleStateAck
	{
		[ProtoMember(1)]
		public List<ulong> roleids { get; set; } = new List<ulong>();

		[ProtoMember(2)]
		public List<uint> state { get; set; } = new List<uint>();
	}
}
