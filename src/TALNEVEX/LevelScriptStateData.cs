/*
 * Protobuf message with a get-only LevelDoorState list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LevelScriptStateData
	{
		[ProtoMember(1)]
		public List<LevelDoorState> doorStates { get; } = new List<LevelDoorState>();
	}
}
