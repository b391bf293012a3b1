/*
 * Protobuf reply whose getter-only CharmShowHistory list is filled by appending.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowHistoryRes
	{
		[ProtoMember(1)]
		public List<CharmShowHistory> data { get; } = new List<CharmShowHistory>();
	}
}
