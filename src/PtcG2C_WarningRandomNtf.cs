/*
 * Carries a random warning set from the server. DeSerialize replaces Data with the
 * protobuf-decoded set, and Process hands the message to its processor, which looks up the firing
 * entity and its skill.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WarningRandomNtf : Protocol
	{
		public TALNEVEX.WarningRandomSet Data = new TALNEVEX.WarningRandomSet();

		public override uint GetProtoType()
		{
			return 8594u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WarningRandomSet>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.WarningRandomSet>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WarningRandomNtf.Process(this);
		}
	}
}
