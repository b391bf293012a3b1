/*
 * Incoming Dule PVP notification: its duel parameters are decoded into Data with protobuf, and
 * Process hands this instance to the matching process handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class PtcM2C_DulePvpNtf : Protocol
	{
		public PtcM2C_DulePvpNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 47790u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DuelPara>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<DuelPara>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_DulePvpNtf.Process(this);
		}

		/// <summary>
		/// Begins as an empty parameter object that DeSerialize replaces.
		/// </summary>
		public DuelPara Data = new DuelPara();
	}
}
