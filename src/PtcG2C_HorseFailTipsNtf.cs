/*
 * Defines a horse fail tips message with no payload. Serialize and DeSerialize do nothing, and
 * Process only triggers its processor.
 */
using System.IO;
using UnityEngine;
using UILib;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_HorseFailTipsNtf : Protocol
	{
		public override uint GetProtoType()
		{
			return 2357u;
		}

		public override void Serialize(MemoryStream stream)
		{
		}

		public override void DeSerialize(MemoryStream stream)
		{
		}

		public override void Process()
		{
			Process_PtcG2C_HorseFailTipsNtf.Process(this);
		}
	}
}
