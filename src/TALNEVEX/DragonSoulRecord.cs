/*
 * Protobuf message holding a getter-only DragonSoulInfo list, filled by appending.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulRecord
	{
		[ProtoMember(1)]
		public List<DragonSoulInfo> info { get; } = new List<DragonSoulInfo>();
	}
}
