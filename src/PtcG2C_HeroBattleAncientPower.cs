/*
 * Wraps the ancient-power push. protobuf-net reads the payload into Data, and Process passes the
 * whole message to its static handler.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcG2C_HeroBattleAncientPower : Protocol
	{
		/// <summary>
		/// Starts as an empty instance so the field is never null before decoding; DeSerialize
		/// replaces it wholesale.
		/// </summary>
		public TALNEVEX.HeroBattleAncientPowerData Data = new TALNEVEX.HeroBattleAncientPowerData();

		public override uint GetProtoType()
		{
			return 37102u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.HeroBattleAncientPowerData>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.HeroBattleAncientPowerData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_HeroBattleAncientPower.Process(this);
		}
	}
}
