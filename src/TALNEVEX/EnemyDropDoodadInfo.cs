/*
 * Protobuf message with a getter-only EnemyDoodadInfo list that deserialization appends to.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EnemyDropDoodadInfo
	{
		[ProtoMember(1)]
		public List<EnemyDoodadInfo> doodadInfo { get; } = new List<EnemyDoodadInfo>();
	}
}
