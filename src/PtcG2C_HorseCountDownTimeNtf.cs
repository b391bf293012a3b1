/*
 * Wraps a HorseCountDownTime message under protocol type 65307. DeSerialize decodes into a new
 * Data, and Process forwards this object to Process_PtcG2C_HorseCountDownTimeNtf.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_HorseCountDownTimeNtf : Protocol
	{
		/// <summary>
		/// Replaced, not filled in place, by DeSerialize.
		/// </summary>
		public TALNEVEX.HorseCountDownTime Data = new TALNEVEX.HorseCountDownTime();
		public override uint GetProtoType()
		{
			return 65307u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseCountDownTime>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<HorseCountDownTime>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_HorseCountDownTimeNtf.Process(this);
		}
	}
}
