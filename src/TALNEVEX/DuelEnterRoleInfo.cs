/*
 * Protobuf message with a getter-only UnitAppearance list that deserialization appends to.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DuelEnterRoleInfo
	{
		[ProtoMember(1)]
		public List<UnitAppearance> roles { get; } = new List<UnitAppearance>();
	}
}
