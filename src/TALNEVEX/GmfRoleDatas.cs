/*
 * A protobuf-net wrapper around a settable list of GmfRole entries that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GmfRoleDatas
	{
		[ProtoMember(1)]
		public List<GmfRole> roles { get; set; } = new List<GmfRole>();
	}
}
