/*
 * Carries no payload: Serialize writes nothing, DeSerialize reads nothing, and Process hands the
 * message to Process_PtcG2C_CloseChooseHeroNtf.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_CloseChooseHeroNtf : Protocol
	{

		public override uint GetProtoType()
		{
			return 38670u;
		}

		public override void Serialize(MemoryStream stream)
		{
		}

		public override void DeSerialize(MemoryStream stream)
		{
		}

		public override void Process()
		{
			Process_PtcG2C_CloseChooseHeroNtf.Process(this);
		}
	}
}
